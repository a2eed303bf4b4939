/*
 * Exercises the UI widgets by setting their public fields, running frames and reading the
 * resulting text, positions, sizes and alphas. Private reads non-public fields by reflection where
 * a component holds the checked element internally. Most tests run one frame before acting or
 * asserting, so each widget's setup has built what they check.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WidgetTests : SceneTest
{
	static T Private<T>(object owner, string field)
	{
		// Looks up a non-public instance field, so the name must match the component's field
		// exactly.
		return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
	}

	[Fact]
	public void AutoTypeTypesItsTextInAndOutACharacterAtATime()
	{
		GameObject g = Make();
		Text text = g.AddComponent<Text>();
		text.text = "Hop";
		AutoType type = g.AddComponent<AutoType>();
		type.DurationPerChar = 0.1f;
		Frames(1);
		// TypeInTxt clears the text at once. With 0.1 per character, the first letter shows by
		// frame 9 and all three by frame 21. TypeOutTxt then removes letters from the end until
		// the text is empty.
		type.TypeInTxt();
		Assert.Equal("", text.text);
		Frames(9);
		Assert.Equal("H", text.text);
		Frames(12);
		Assert.Equal("Hop", text.text);
		type.TypeOutTxt();
		Frames(9);
		Assert.Equal("Ho", text.text);
		Frames(30);
		Assert.Equal("", text.text);
	}

	[Fact]
	public void TheShineSweepsAcrossThePanelAfterItsDelayAndStartsOver()
	{
		GameObject panel = Make();
		panel.AddComponent<RectTransform>().sizeDelta = new Vector2(300, 100);
		ComponentShine shine = panel.AddComponent<ComponentShine>();
		shine.ShineSprite = new Sprite();
		shine.Speed = 1;
		shine.StartDelay = 0.5f;
		// The first frame adds a Mask and a hidden strip child that shows ShineSprite.
		Frames(1);
		Assert.NotNull(panel.GetComponent<Mask>());
		GameObject strip = Private<GameObject>(shine, "ShineElement");
		RectTransform rect = strip.GetComponent<RectTransform>();
		Assert.Equal(panel.transform, rect.parent);
		Assert.Equal(shine.ShineSprite, strip.GetComponent<Image>().sprite);
		Assert.False(strip.GetComponent<Image>().enabled);
		// The strip waits at -100 during the 0.5 delay and is enabled within 30 frames. It then
		// sweeps to 350, jumps back to -100 and moves 4.5 on the next frame.
		Frames(25);
		Assert.Equal(-100, rect.anchoredPosition.x);
		Frames(5);
		Assert.True(strip.GetComponent<Image>().enabled);
		Frames(50);
		Assert.InRange(rect.anchoredPosition.x, 0, 349);
		Frames(50);
		Assert.Equal(350, rect.anchoredPosition.x, 2);
		Frames(1);
		Assert.Equal(-100, rect.anchoredPosition.x);
		Frames(1);
		Assert.Equal(-95.5f, rect.anchoredPosition.x, 2);
	}

	[Fact]
	public void TheDrawerFollowsADragFromTheLeftEdgeAndAPressBesideItShutsIt()
	{
		GameObject g = Make();
		RectTransform rect = g.AddComponent<RectTransform>();
		rect.sizeDelta = new Vector2(300, 600);
		rect.anchoredPosition = new Vector2(-302, 0);
		NavDrawer drawer = g.AddComponent<NavDrawer>();
		drawer.FillContent = Make().AddComponent<Image>();
		drawer.FillMaxAlpha = 0.8f;
		drawer.DragWidth = 40;
		// A press at x=10 lies within the 40-wide edge band, so the drag is taken, and moving the
		// pointer to 160 puts the closed drawer at -150.
		Input.mousePosition = new Vector3(10, 300);
		Input.mouseButtonsDown.Add(0);
		Frames(1);
		Input.mousePosition = new Vector3(160, 300);
		Frames(1);
		Assert.Equal(-150, rect.anchoredPosition.x);
		Input.mousePosition = new Vector3(400, 300);
		// Releasing lets the drawer open fully to 0 with the fill at FillMaxAlpha. A later press
		// at 500, right of the 300-wide drawer, shuts it back to -302 and clears the fill.
		Input.mouseButtonsUp.Add(0);
		Frames(2);
		Assert.Equal(0, rect.anchoredPosition.x);
		Assert.Equal(0.8f, drawer.FillContent.color.a, 3);
		Input.mousePosition = new Vector3(500, 300);
		Input.mouseButtonsDown.Add(0);
		Frames(2);
		Assert.Equal(-302, rect.anchoredPosition.x);
		Assert.Equal(0, drawer.FillContent.color.a, 3);
	}

	[Fact]
	public void AClickGrowsARippleFromThePointerThatFadesOut()
	{
		GameObject g = Make();
		g.AddComponent<RectTransform>();
		Button button = g.AddComponent<Button>();
		UIButton ripple = g.AddComponent<UIButton>();
		ripple.MaxBubbleDeltaSize = new Vector2(200, 100);
		ripple.Content = Make();
		Frames(1);
		Assert.NotNull(g.GetComponent<Mask>());
		Assert.Equal(g.transform, ripple.Content.transform.parent);
		GameObject bubble = Private<GameObject>(ripple, "Bubble");
		Input.mousePosition = new Vector3(40, 20);
		// The bubble is placed at the pointer when the click fires. Within 130 frames it grows to
		// MaxBubbleDeltaSize while its alpha falls to 0.
		button.onClick.Invoke();
		Assert.Equal(new Vector3(40, 20, 0), bubble.transform.position);
		Frames(60);
		Assert.InRange(bubble.GetComponent<RectTransform>().sizeDelta.x, 50, 150);
		Assert.InRange(bubble.GetComponent<Image>().color.a, 0.25f, 0.75f);
		Frames(70);
		Near(new Vector3(200, 100), bubble.GetComponent<RectTransform>().sizeDelta);
		Assert.Equal(0, bubble.GetComponent<Image>().color.a, 3);
	}

	[Fact]
	public void TheGroupFadesEveryImageAndTextAndANewOrStoppedFadeSnapsToItsTarget()
	{
		UIElementAlpha group = Make().AddComponent<UIElementAlpha>();
		Image image = Make().AddComponent<Image>();
		Text text = Make().AddComponent<Text>();
		group.SpriteAlphaEffector = new[] { image };
		group.TextAlphaEffector = new[] { text };
		Frames(1);
		// SetAlpha applies at once, to the texts as well as the images.
		group.SetAlpha(0.2f);
		Assert.Equal(0.2f, text.color.a);
		group.SetLerpSpeed(2);
		group.DoAlphaLerp(1);
		Frames(20);
		Assert.InRange(image.color.a, 0.3f, 0.99f);
		Frames(110);
		Assert.Equal(1, image.color.a);
		Assert.Equal(1, text.color.a);
		group.DoAlphaLerp(0);
		Frames(10);
		Assert.InRange(text.color.a, 0.01f, 0.99f);
		// Starting a new fade first snaps to the old target, 0, and stopping a fade snaps to its
		// own target, 0.5.
		group.DoAlphaLerp(0.5f);
		Assert.Equal(0, image.color.a);
		Frames(10);
		group.StopAlphaLerp();
		Assert.Equal(0.5f, image.color.a);
		Assert.Equal(0.5f, text.color.a);
	}
}
