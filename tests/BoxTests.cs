/*
 * Each test builds a small scene with the SceneTest helpers, drives it with Frames and with Enter,
 * Exit and Stay calls, and checks positions, tags, flags, active states and recorded sounds. One
 * Frames(1) runs Start and then Update in the same frame, because Start marks a behaviour as
 * started before Update is sent. Exact checks use Vector3.Equals, which has no tolerance, while
 * Near compares loosely. AudioSource.played lists each clip passed to PlayOneShot, in call order.
 */
using UnityEngine;
using Xunit;

public class BoxTests : SceneTest
{
	[Fact]
	public void APutDownSlidesTheBoxUprightToItsMarkerAndItsSlotSetsItWithASound()
	{
		GameObject box = Make("Box", 2, 0, 0), marker = Make("Untagged", 4, -1, 0);
		// Quaternion only stores its Euler angles, so the exact check below means the script set
		// the rotation back to zero and did not merely turn it.
		box.transform.rotation = Quaternion.Euler(0, 0, 45);
		Audio(box);
		BoxNotMoveable b = box.AddComponent<BoxNotMoveable>();
		b.endPosGameobject = marker;
		b.boxIsDown = new AudioClip();
		// Start must run before the first trigger, so that the trigger meets a box that has
		// already started.
		Frames(1);
		Enter(box, Make("PutDown"));
		// 45 frames take 0.75 s, enough for the slide to reach the marker. The box must be upright
		// by then but still not set.
		Frames(45);
		Near(marker.transform.position, box.transform.position);
		Assert.Equal(new Vector3(0, 0, 0), box.transform.rotation.eulerAngles);
		Assert.False(b.notMoveable);
		Enter(box, Make("Collider"));
		Assert.True(b.notMoveable);
		// Exactly one clip is expected, the one played when the Collider-tagged contact sets the
		// box; the slide plays none.
		Assert.Equal(new[] { b.boxIsDown }, Audio(box).played);
	}

	[Fact]
	public void EachBoxKindSetsItsOwnFlagOnItsOwnSlotWithASound()
	{
		// One box carries three scripts at once, so each tag below must reach only the script it
		// belongs to.
		GameObject box = Make("Box"), marker = Make("Untagged", 0, -2, 4);
		Audio(box);
		BoxNotMoveable5 five = box.AddComponent<BoxNotMoveable5>();
		BoxNotMoveable8_2 eight = box.AddComponent<BoxNotMoveable8_2>();
		Box11_1 eleven = box.AddComponent<Box11_1>();
		// Only BoxNotMoveable8_2 is given a marker, so reaching it shows that this script moved
		// the box on PutDown2.
		eight.endPosGameobject2 = marker;
		Frames(1);
		Enter(box, Make("PutDown2"));
		Frames(45);
		Near(marker.transform.position, box.transform.position);
		// Droped2 sets eight's droped2, but eleven's droped2 stays false until Droped1 arrives.
		Enter(box, Make("Droped2"));
		Assert.True(eight.droped2);
		Assert.False(eleven.droped2);
		Enter(box, Make("Droped1"));
		Assert.True(eleven.droped2);
		Assert.False(five.notMoveable1);
		Enter(box, Make("Collider"));
		Assert.True(five.notMoveable1);
		// Three contacts set three flags, and each of them records one sound.
		Assert.Equal(3, Audio(box).played.Count);
	}

	[Fact]
	public void BoxNotMoveable6_1KeepsToTheFirstSlotOnceDroppedThere()
	{
		GameObject box = Make("Box");
		Audio(box);
		BoxNotMoveable6_1 b = box.AddComponent<BoxNotMoveable6_1>();
		b.endPosGameobject1 = Make("Untagged", 0, -2, 0);
		b.endPosGameobject2 = Make("Untagged", 4, -2, 0);
		Frames(1);
		Enter(box, Make("PutDown2"));
		Frames(10);
		// After 10 frames, 0.17 s, the box is on its way toward the second slot at x 4. It has not
		// arrived.
		Assert.True(box.transform.position.x > 1);
		// A PutDown and a Droped1 sent in the middle of that slide must send the box to the first
		// slot and keep it there.
		Enter(box, Make("PutDown"));
		Enter(box, Make("Droped1"));
		Frames(60);
		Near(b.endPosGameobject1.transform.position, box.transform.position);
		Assert.True(b.droped1);
		Assert.False(b.droped2);
	}

	[Fact]
	public void Box11_1SlidesOnlyWhileItsPartnerIsNotDropped()
	{
		GameObject box = Make("Box"), partner = Make("Box", 8, 0, 0), marker = Make("Untagged", 4, -2, 0);
		Box11_1 b = box.AddComponent<Box11_1>(), p = partner.AddComponent<Box11_1>();
		b.box2 = partner;
		p.box2 = box;
		b.endPosGameobject2 = p.endPosGameobject2 = marker;
		// The partner starts as dropped, so box, whose box2 is the partner, must not move at all.
		// The partner, whose box2 is not dropped, slides.
		p.droped2 = true;
		Frames(1);
		Enter(box, Make("PutDown"));
		Enter(partner, Make("PutDown"));
		Frames(45);
		// Exact equality: box may not drift even slightly.
		Assert.Equal(new Vector3(0, 0, 0), box.transform.position);
		Near(marker.transform.position, partner.transform.position);
	}
}

public class WallTests : SceneTest
{
	[Fact]
	public void BoxHere1TagsItsChildWallOnlyWhileBothSensorsHoldABox()
	{
		GameObject child = Make("Box"), second = Make(), sensor = Make(), box = Make("Box");
		second.AddComponent<BoxHere2>();
		BoxHere1 b = sensor.AddComponent<BoxHere1>();
		b.forBoxHere2 = second;
		b.child = child;
		// One sensor holding a box is not enough; the tag is changed in Update, so each check
		// waits one frame.
		Enter(sensor, box);
		Frames(1);
		Assert.Equal("Box", child.tag);
		Enter(second, box);
		Frames(1);
		Assert.Equal("Wall", child.tag);
		Exit(second, box);
		Frames(1);
		Assert.Equal("Box", child.tag);
	}

	[Fact]
	public void ABoxTurnsWallBetweenThePlayerAndAWallOrWhileAWallHoldsIt()
	{
		GameObject box = Make("Box"), child = Make("Box"), upSide = Make(), downSide = Make();
		GameObject wall = Make("Wall"), someone = Make("Player");
		upSide.AddComponent<BoxPreventerUp>();
		downSide.AddComponent<BoxPreventerDown>();
		box.AddComponent<TagBoxAsWall>().child = child;
		BoxPreventerMain main = box.AddComponent<BoxPreventerMain>();
		main.child = child;
		main.upPreventer = upSide;
		main.downPreventer = downSide;
		// The up side sees a Player and the down side sees a Wall, which puts the box between them
		// and tags the child Wall.
		Stay(upSide, someone);
		Stay(downSide, wall);
		Frames(1);
		Assert.Equal("Wall", child.tag);
		Exit(upSide, someone);
		Frames(1);
		Assert.Equal("Box", child.tag);
		// The second route is a Wall staying on the box itself, read through
		// TagBoxAsWall.hereForWall.
		Stay(box, wall);
		Frames(1);
		Assert.Equal("Wall", child.tag);
		Exit(box, wall);
		Frames(1);
		Assert.Equal("Box", child.tag);
	}

	[Fact]
	public void DontMoveHoldsItsChildAsWallUntilTheGateHasSeenABox()
	{
		GameObject detector = Make(), child = Make("Box");
		Audio(detector);
		DetectorForGate gate = detector.AddComponent<DetectorForGate>();
		DontMove d = Make().AddComponent<DontMove>();
		d.forGate = detector;
		d.child = child;
		Frames(1);
		// Before the detector has seen any box, the child is already Wall.
		Assert.Equal("Wall", child.tag);
		Enter(detector, Make("Box"));
		Frames(1);
		// Clearing boxHere afterwards must not turn the child back to Wall, so the earlier
		// sighting is what counts.
		gate.boxHere = false;
		Frames(1);
		Assert.Equal("Box", child.tag);
	}
}

public class GateTests : SceneTest
{
	DetectorForGate detector;
	GameObject box;

	/// <summary>
	/// T must have a public instance field named forGate; GetField returns null otherwise and
	/// SetValue then throws. Setting it by reflection lets one helper serve both gate scripts.
	/// </summary>
	GameObject Gate<T>() where T : MonoBehaviour, new()
	{
		box = Make("Box");
		detector = Make().AddComponent<DetectorForGate>();
		Audio(detector.gameObject);
		detector.workingSound = new AudioClip();
		detector.errorSound = new AudioClip();
		GameObject gate = Make();
		typeof(T).GetField("forGate").SetValue(gate.AddComponent<T>(), detector.gameObject);
		Frames(1);
		Enter(detector.gameObject, box);
		Frames(30);
		// After 30 frames, 0.5 s, the gate is below y -1, and boxHere has already been reset.
		Assert.True(gate.transform.position.y < -1);
		Assert.False(detector.boxHere);
		Exit(detector.gameObject, box);
		Frames(30);
		// The gate is returned after the box has left and 30 more frames have passed, so each
		// caller checks what happens after the exit.
		return gate;
	}

	[Fact]
	public void GateScriptLowersForAnArrivingBoxAndRisesAfterItLeft()
	{
		GameObject gate = Gate<GateScript>();
		Assert.Equal(0, gate.transform.position.y, 3);
		Assert.False(detector.boxExitHere);
		// The working sound must come before the error sound.
		Assert.Equal(new[] { detector.workingSound, detector.errorSound }, Audio(detector.gameObject).played);
	}

	[Fact]
	public void GateScript2OnlyLowers()
	{
		Assert.True(Gate<GateScript2>().transform.position.y < -1);
	}
}

public class HintTests : SceneTest
{
	[Fact]
	public void ABoxInBoxHereLiteOrBoxHereProShowsItsHint()
	{
		FallWorld();
		GameObject lite = Make(), pro = Make();
		lite.AddComponent<BoxHereLite>();
		pro.AddComponent<BoxHerePro>();
		// A Player entering shows no hint; only a Box does.
		Enter(lite, player);
		Assert.False(hints.boxHereHint.activeSelf);
		Enter(lite, Make("Box"));
		Assert.True(hints.boxHereHint.activeSelf);
		Assert.False(hints.boxHereProHint.activeSelf);
		Enter(pro, Make("Box"));
		Assert.True(hints.boxHereProHint.activeSelf);
	}

	[Fact]
	public void LOLShowsLolForThreeSecondsOnTheFirstEntryAndDoitgLater()
	{
		LOL l = Make().AddComponent<LOL>();
		l.lol = Hidden();
		l.doitg = Hidden();
		GameObject someone = Make("Player");
		Enter(l.gameObject, someone);
		// Two entries in a row still count as the first entry.
		Enter(l.gameObject, someone);
		Assert.True(l.lol.activeSelf);
		Assert.False(l.doitg.activeSelf);
		// 185 frames take about 3.08 s, just past the three-second wait, whose resume time is
		// checked with a 1e-6 tolerance.
		Frames(185);
		Assert.False(l.lol.activeSelf);
		Enter(l.gameObject, someone);
		Assert.True(l.doitg.activeSelf);
		Assert.False(l.lol.activeSelf);
		Frames(185);
		Assert.False(l.doitg.activeSelf);
	}
}

public class GoalTests : SceneTest
{
	[Fact]
	public void TheLightButtonLightsWhileAPlayerOrBoxIsOnItAndItsOwnLightStaysOff()
	{
		LightOn l = Make().AddComponent<LightOn>();
		Audio(l.gameObject);
		l.lights = Make();
		l.lightForButton = Hidden();
		l.lightHouse = Make();
		l.orange = new[] { Hidden(), Hidden() };
		Frames(1);
		Assert.False(l.lights.activeSelf);
		Assert.True(l.lightForButton.activeSelf);
		GameObject box = Make("Box");
		Enter(l.gameObject, box);
		Assert.True(l.lights.activeSelf);
		Assert.False(l.lightHouse.activeSelf);
		Assert.All(l.orange, o => Assert.True(o.activeSelf));
		Assert.False(l.lightForButton.activeSelf);
		GameObject player = Make("Player");
		// The player arrives before the box leaves, so the lights must stay on while either one is
		// present.
		Enter(l.gameObject, player);
		Exit(l.gameObject, box);
		Assert.True(l.lights.activeSelf);
		Exit(l.gameObject, player);
		Assert.False(l.lights.activeSelf);
		Assert.True(l.lightHouse.activeSelf);
		Assert.All(l.orange, o => Assert.False(o.activeSelf));
		Assert.False(l.lightForButton.activeSelf);
		// Three sounds are recorded across these four contacts.
		Assert.Equal(3, Audio(l.gameObject).played.Count);
	}

	[Fact]
	public void TheGoalPlaysItsSoundPutsOutItsLightsThenFadesIntoTheNextLevel()
	{
		FallWorld();
		GameObject goal = Make();
		Make("LevelUpLight");
		Audio(goal);
		goal.AddComponent<MeshRenderer>();
		LevelUp l = goal.AddComponent<LevelUp>();
		l.levelUp = new AudioClip();
		Application.loadedLevel = 4;
		Frames(1);
		Enter(goal, player);
		Assert.Equal(new[] { l.levelUp }, Audio(goal).played);
		// Destroy takes the component out of the object's list, so GetComponent returns null
		// afterwards.
		Assert.Null(goal.GetComponent<MeshRenderer>());
		Assert.Null(GameObject.FindGameObjectWithTag("LevelUpLight"));
		Frames(25);
		// After 25 frames the cover is still clear and no load has happened yet. At 0.8 per
		// second, a full darkening takes 75 frames, so by frame 110 it must be complete and level
		// 5 loaded.
		Assert.Equal(0, cover.color.a);
		Assert.Equal(4, Application.loadedLevel);
		Frames(85);
		Assert.Equal(1, cover.color.a, 3);
		Assert.Equal(5, Application.loadedLevel);
	}
}
