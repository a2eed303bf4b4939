/*
 * These tests drive the menu's panel slides, world choice, graphics and music settings and links,
 * then the in-game HUD and the by-name level load. Menu reads and writes PlayerPrefs, where a
 * missing key reads 0, and it adds and removes the two image effects on the MainCamera object.
 * Loads go through Application.LoadLevel, which ends the whole scene, so a HUD test builds a new
 * one with Hud() after each load.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class MenuTests : SceneTest
{
	Menu menu;
	GameObject cam;

	RectTransform Rect(GameObject g)
	{
		return g.GetComponent<RectTransform>();
	}

	GameObject Panel()
	{
		GameObject g = Make();
		// Adding a RectTransform replaces the plain Transform, so Rect reads the same object that
		// the object's transform now refers to.
		g.AddComponent<RectTransform>();
		return g;
	}

	void Build()
	{
		cam = Make("MainCamera");
		cam.AddComponent<SSAOPro>();
		cam.AddComponent<VignetteAndChromaticAberration>();
		menu = Make().AddComponent<Menu>();
		menu.speed = 5;
		menu.levelGameobject = Panel();
		menu.menuGameobject = Panel();
		menu.forestGameobject = Panel();
		menu.desertGameobject = Panel();
		menu.credits = Panel();
		menu.opitons = Panel();
		menu.forestDot = Hidden();
		menu.desertDot = Hidden();
		menu.highDot = Hidden();
		menu.lowDot = Hidden();
		menu.musicDot = Hidden();
		// This frame runs Menu.Start, which writes the first-launch settings before any test step.
		Frames(1);
	}

	[Fact]
	public void PanelsSlideToTheirPlacesAndTheChosenWorldComesForward()
	{
		Build();
		menu.OpenLevels();
		// 200 frames, about 3.3 s, give each slide time to settle near its target.
		Frames(200);
		Near(new Vector3(-408, -54), Rect(menu.menuGameobject).anchoredPosition);
		Near(new Vector3(0, 0), Rect(menu.levelGameobject).anchoredPosition);
		// A Close and the next Open are called back to back, with no frame in between.
		menu.CloseLevels();
		menu.OpenOpitions();
		Frames(200);
		Near(new Vector3(0, 5), Rect(menu.opitons).anchoredPosition);
		menu.CloseOpitions();
		menu.OpenCredits();
		Frames(200);
		Near(new Vector3(0, 0), Rect(menu.credits).anchoredPosition);
		menu.CloseCredits();
		menu.Desert();
		Frames(200);
		// Choosing Desert moves every panel, including the ones that were not open.
		Near(new Vector3(-408, 224), Rect(menu.menuGameobject).anchoredPosition);
		Near(new Vector3(0, 1111), Rect(menu.credits).anchoredPosition);
		Near(new Vector3(587, 5), Rect(menu.opitons).anchoredPosition);
		Near(new Vector3(0, 647), Rect(menu.levelGameobject).anchoredPosition);
		Near(new Vector3(0, 575), Rect(menu.forestGameobject).anchoredPosition);
		Near(new Vector3(0, 0), Rect(menu.desertGameobject).anchoredPosition);
		Assert.False(menu.forestDot.activeSelf);
		Assert.True(menu.desertDot.activeSelf);
		menu.Forest();
		Frames(1);
		Assert.False(menu.desertDot.activeSelf);
		Assert.True(menu.forestDot.activeSelf);
	}

	[Fact]
	public void FirstLaunchWritesTheDefaultsAndTheGraphicsAndMusicButtonsStoreTheirChoice()
	{
		Build();
		// With no HasPlayed key, GetInt reads 0, and Start stores 1 under Music, Graphics and
		// HasPlayed.
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Assert.Equal(1, PlayerPrefs.GetInt("Graphics"));
		Assert.Equal(1, PlayerPrefs.GetInt("HasPlayed"));
		Assert.NotNull(cam.GetComponent<SSAOPro>());
		Assert.NotNull(cam.GetComponent<VignetteAndChromaticAberration>());
		Assert.True(menu.highDot.activeSelf);
		Assert.True(menu.musicDot.activeSelf);
		menu.graphicHigh();
		// High followed by low must end in low: Graphics becomes 0, both effects are removed and
		// highDot goes off at once. lowDot is checked one frame later.
		menu.graphicLow();
		Assert.Equal(0, PlayerPrefs.GetInt("Graphics"));
		Assert.Null(cam.GetComponent<SSAOPro>());
		Assert.Null(cam.GetComponent<VignetteAndChromaticAberration>());
		Assert.False(menu.highDot.activeSelf);
		Frames(1);
		Assert.True(menu.lowDot.activeSelf);
		menu.graphicHigh();
		Assert.Equal(1, PlayerPrefs.GetInt("Graphics"));
		Assert.NotNull(cam.GetComponent<SSAOPro>());
		Assert.NotNull(cam.GetComponent<VignetteAndChromaticAberration>());
		// Music toggles the stored value, from 1 to 0 and then back to 1.
		menu.Music();
		Frames(1);
		Assert.True(menu.highDot.activeSelf);
		Assert.False(menu.lowDot.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("Music"));
		Assert.False(menu.musicDot.activeSelf);
		menu.Music();
		Frames(1);
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Assert.True(menu.musicDot.activeSelf);
	}

	[Fact]
	public void StoredSettingsOutlastTheFirstLaunchDefaults()
	{
		// HasPlayed is already set, so the defaults are skipped, and the missing Graphics and
		// Music keys read 0.
		PlayerPrefs.SetInt("HasPlayed", 1);
		Build();
		Assert.Equal(0, PlayerPrefs.GetInt("Graphics"));
		Assert.Null(cam.GetComponent<SSAOPro>());
		Assert.Null(cam.GetComponent<VignetteAndChromaticAberration>());
		Assert.Equal(0, PlayerPrefs.GetInt("Music"));
		Assert.False(menu.musicDot.activeSelf);
	}

	[Fact]
	public void TheLinksOpenTheirPagesAndQuitQuits()
	{
		Build();
		// Each link is called in turn and Application.openedURL is read right after it, so four
		// distinct pages means each link opened its own page.
		string[] pages = new System.Action[] { menu.facebook, menu.twitter, menu.youtube, menu.faceboookTorleto }
			.Select(link => { link(); return Application.openedURL; }).ToArray();
		Assert.Equal(4, pages.Distinct().Count());
		Assert.All(pages, page => Assert.StartsWith("https://", page));
		Assert.False(Application.quit);
		menu.Quit();
		Assert.True(Application.quit);
	}
}

public class HudTests : SceneTest
{
	GameplayUI Hud()
	{
		GameObject gm = Make("_GM");
		cover = gm.AddComponent<Image>();
		// The cover starts clear, and Fading, which starts at direction -1, keeps it at 0 until a
		// fade darkens it.
		cover.color = new Color(0, 0, 0, 0);
		gm.AddComponent<Fading>().fadeImage = cover;
		Make("Level").AddComponent<Text>();
		GameplayUI hud = Make().AddComponent<GameplayUI>();
		Frames(1);
		return hud;
	}

	[Fact]
	public void TheHudShowsTheLevelAndRestartAndHomeFadeBeforeLoading()
	{
		Application.loadedLevel = 7;
		GameplayUI hud = Hud();
		Assert.Equal("7", hud.levelText.text);
		hud.Restart();
		// At 0.8 per second, darkening from 0 to 1 takes 75 frames, so the scene is still there
		// after 70 frames and gone by 80.
		Frames(70);
		Assert.NotNull(GameObject.FindGameObjectWithTag("Level"));
		Frames(10);
		// The cover left the scene but keeps the last colour it was given.
		Assert.Equal(1, cover.color.a, 3);
		Assert.Null(GameObject.FindGameObjectWithTag("Level"));
		Assert.Equal(7, Application.loadedLevel);
		// The first scene has ended, so Hud builds a new one before Home is called.
		Hud().Home();
		Frames(80);
		Assert.Equal(1, cover.color.a, 3);
		Assert.Equal(21, Application.loadedLevel);
	}

	[Fact]
	public void KeysRAndHLoadAtOnce()
	{
		Application.loadedLevel = 7;
		Hud();
		Press(KeyCode.R);
		// R loads at once with no fade: the Level object is gone in the same step, and the level
		// is still 7.
		Assert.Null(GameObject.FindGameObjectWithTag("Level"));
		Assert.Equal(7, Application.loadedLevel);
		Hud();
		Press(KeyCode.H);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void OpenLevelLoadsTheLevelByName()
	{
		Make("Finish").AddComponent<DemoScript>().OpenLevel("Desert3");
		Assert.Equal("Desert3", Application.loadedLevelName);
		// LoadLevel by name also ends the scene, which takes away the Finish object.
		Assert.Null(GameObject.FindGameObjectWithTag("Finish"));
	}
}
