/*
 * Drives the player rig through keys, touches and trigger messages, then checks where it lands,
 * which way the model faces, what sound plays and how the fall sequence takes control away, fades
 * and reloads. HopTests build the scene with Rig and its four side sensors. FallTests build it
 * with FallWorld and attach one drop-point guard through Guard, whose boxes hold the slot flags
 * the guard reads. Fell means Bounce was removed from the player. Every test calls Rig or
 * FallWorld first, and FallWorld resets the scene, so one test can build it twice.
 */
using UnityEngine;
using Xunit;

public class HopTests : SceneTest
{
	/// <summary>
	/// Each hop is checked ten frames after the key press, once the move has settled, and y stays 0
	/// throughout.
	/// </summary>
	void Hop(KeyCode key, float x, float z)
	{
		Press(key);
		Frames(10);
		Assert.Equal(new Vector3(x, 0, z), player.transform.position);
	}

	void Swipe(float dx, float dy)
	{
		// The whole gesture is queued at once: it starts at the origin and ends at (dx, dy), so
		// (dx, dy) is the swipe.
		Input.touches = new[] {
			new Touch { position = new Vector2(0, 0), phase = TouchPhase.Began },
			new Touch { position = new Vector2(dx, dy), phase = TouchPhase.Moved },
			new Touch { position = new Vector2(dx, dy), phase = TouchPhase.Ended } };
		Frames(10);
	}

	[Fact]
	public void ArrowKeysHopTwoUnitsOntoTheCellWithAScratch()
	{
		Rig();
		player.transform.position = new Vector3(4, 0, 0);
		Frames(1);
		// Right adds 2 to z and left takes it back, while up takes 2 from x and down adds it back,
		// so from (4,0,0) the four hops return to the start.
		Hop(KeyCode.RightArrow, 4, 2);
		Hop(KeyCode.LeftArrow, 4, 0);
		Hop(KeyCode.UpArrow, 2, 0);
		Hop(KeyCode.DownArrow, 4, 0);
		Assert.Equal(4, Audio(player).played.Count);
		Assert.All(Audio(player).played, clip => Assert.True(clip == bounce.Scratch1 || clip == bounce.Scratch2));
	}

	[Fact]
	public void AWallInASideSensorRefusesThatHopUntilItLeaves()
	{
		Rig();
		Frames(1);
		GameObject wall = Make("Wall");
		// A Box in the up sensor does not block, so the up hop still lands at (-2,0,0).
		Stay(up, Make("Box"));
		Hop(KeyCode.UpArrow, -2, 0);
		// With the wall in every sensor no key moves the player or plays a sound, so only the
		// first hop's clip is recorded.
		foreach (GameObject side in new[] { right, left, up, down })
			Stay(side, wall);
		foreach (KeyCode key in new[] { KeyCode.RightArrow, KeyCode.LeftArrow, KeyCode.UpArrow, KeyCode.DownArrow })
			Hop(key, -2, 0);
		Assert.Single(Audio(player).played);
		// Exit clears only the right sensor, and the other three still hold the wall.
		Exit(right, wall);
		Hop(KeyCode.RightArrow, -2, 2);
	}

	[Fact]
	public void ASwipeHopsAndTurnsAlongItsLongerAxisAndATapCountsAsUp()
	{
		Rig();
		// Both components get the threshold, Bounce to move and AnimationController to turn.
		bounce.dragDistance = facing.dragDistance = 20;
		player.transform.position = new Vector3(0, 0, 6);
		Frames(1);
		// (30,-50) is longer on y and negative, read as down: x goes 0→2 and the facing is 180.
		// (-100,10) is longer on x and negative, read as left: z goes 6→4 and the facing is -90.
		// (5,-5) stays under 20 on both axes, so it counts as a tap and hops up: x goes 2→0 and
		// the facing is 0.
		Swipe(30, -50);
		Assert.Equal(new Vector3(2, 0, 6), player.transform.position);
		Assert.Equal(new Vector3(0, 180, 0), model.transform.rotation.eulerAngles);
		Swipe(-100, 10);
		Assert.Equal(new Vector3(2, 0, 4), player.transform.position);
		Assert.Equal(new Vector3(0, -90, 0), model.transform.rotation.eulerAngles);
		Swipe(5, -5);
		Assert.Equal(new Vector3(0, 0, 4), player.transform.position);
		Assert.Equal(new Vector3(0, 0, 0), model.transform.rotation.eulerAngles);
	}

	[Fact]
	public void TheModelFacesEachArrowKeyAndGoBackShowsItsHintForThreeSeconds()
	{
		Rig();
		Frames(1);
		// Facing changes on the key's own frame, without the ten frames a hop is given.
		Press(KeyCode.RightArrow);
		Assert.Equal(new Vector3(0, 90, 0), model.transform.rotation.eulerAngles);
		Press(KeyCode.DownArrow);
		Assert.Equal(new Vector3(0, 180, 0), model.transform.rotation.eulerAngles);
		// The hint is still shown after 175 frames and gone after 185.
		Enter(model, Make("GoBack"));
		Assert.True(goBack.activeSelf);
		Frames(175);
		Assert.True(goBack.activeSelf);
		Frames(10);
		Assert.False(goBack.activeSelf);
	}
}

public class FallTests : SceneTest
{
	[Fact]
	public void ADropPointWithoutItsBoxDropsThePlayerThenFadesAndReloads()
	{
		FallWorld();
		GameObject box = Make("Box");
		box.AddComponent<BoxNotMoveable>();
		MovePlayerDown4 guard = Guard<MovePlayerDown4>(box);
		// Set to 3 so the last assert shows the reload kept level 3.
		Application.loadedLevel = 3;
		Frames(1);
		// The box was never slotted, so the drop fires: Bounce, Rigidbody, Animator and
		// AnimationController are removed, and the guard's error clip is the only sound.
		Enter(player, Make("PutDown"));
		Assert.True(Fell());
		Assert.Null(player.GetComponent<Rigidbody>());
		Assert.Null(model.GetComponent<Animator>());
		Assert.Null(model.GetComponent<AnimationController>());
		Assert.Equal(new[] { guard.error }, Audio(player).played);
		// After 55 frames the slide has reached marker1, turned to -90 and shown ohHint, with two
		// coroutines running and the cover still clear. Seventy frames later the cover is mostly
		// dark and the player is still present. Twenty more finish the fade and remove the player.
		Frames(55);
		Assert.Equal(2, Engine.Coroutines);
		Near(marker1.transform.position, player.transform.position);
		Assert.Equal(new Vector3(0, -90, 0), player.transform.rotation.eulerAngles);
		Assert.True(hints.ohHint.activeSelf);
		Assert.Equal(0, cover.color.a);
		Frames(70);
		Assert.InRange(cover.color.a, 0.5f, 0.99f);
		Assert.NotNull(GameObject.FindGameObjectWithTag("Player"));
		Frames(20);
		Assert.Equal(1, cover.color.a, 3);
		Assert.Null(GameObject.FindGameObjectWithTag("Player"));
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void ABoxInItsSlotSavesThePlayer()
	{
		FallWorld();
		GameObject box = Make("Box");
		Audio(box);
		box.AddComponent<BoxNotMoveable>();
		Guard<MovePlayerDown4>(box);
		Guard<MoveDownPlayer>(box);
		Frames(1);
		// Entering a Collider-tagged object marks the box as slotted, so neither guard drops the
		// player, even after 200 frames.
		Enter(box, Make("Collider"));
		Enter(player, Make("PutDown"));
		Frames(200);
		Assert.False(Fell());
		Assert.False(hints.ohHint.activeSelf);
		Assert.Equal(new Vector3(0, 0, 0), player.transform.position);
		Assert.NotNull(GameObject.FindGameObjectWithTag("Player"));
	}

	[Fact]
	public void MoveDownPlayerDropsTheParentOneStepAndTakesControlAway()
	{
		FallWorld();
		GameObject box = Make("Box");
		box.AddComponent<BoxNotMoveable>();
		Guard<MoveDownPlayer>(box);
		Frames(1);
		Enter(player, Make("PutDown"));
		Assert.True(Fell());
		Assert.Null(model.GetComponent<AnimationController>());
		// The step moves the player by -1 on both x and y from the origin, with no slide toward a
		// marker.
		Assert.Equal(new Vector3(-1, -1, 0), player.transform.position);
	}

	[Fact]
	public void Player12FallsOnlyWithNeitherBoxDroppedButMovePlayerDown5WithEitherMissing()
	{
		FallWorld();
		GameObject box1 = Make("Box"), box2 = Make("Box");
		// Only box1 carries a flag. Player12 then stays put, while MovePlayerDown5, with only
		// box1's notMoveable1 set, still drops the player.
		box1.AddComponent<Box11_1>().droped2 = true;
		box2.AddComponent<Box11_1>();
		Guard<Player12>(box1, box2);
		Frames(1);
		Enter(player, Make("PutDown"));
		Assert.False(Fell());

		// FallWorld resets the scene, so the second half starts from a fresh player and new boxes.
		FallWorld();
		box1 = Make("Box");
		box2 = Make("Box");
		box1.AddComponent<BoxNotMoveable5>().notMoveable1 = true;
		box2.AddComponent<BoxNotMoveable5>();
		Guard<MovePlayerDown5>(box1, box2);
		Frames(1);
		Enter(player, Make("PutDown"));
		Assert.True(Fell());
		Frames(45);
		Assert.Equal(2, Engine.Coroutines);
		Near(marker1.transform.position, player.transform.position);
		Assert.True(hints.ohHint.activeSelf);
	}

	[Fact]
	public void Player13_Box3FallsOnlyWithNoneOfItsThreeBoxesDropped()
	{
		FallWorld();
		GameObject box1 = Make("Box"), box2 = Make("Box"), box3 = Make("Box");
		box1.AddComponent<Box11_1>();
		box2.AddComponent<Box11_1>();
		box3.AddComponent<Box11_1>().droped2 = true;
		Guard<Player13_Box3>(box1, box2, box3);
		Frames(1);
		Enter(player, Make("PutDown"));
		Assert.False(Fell());
		// Clearing box3's flag is enough for the next PutDown to drop the player, since the first
		// two boxes were never flagged.
		box3.GetComponent<Box11_1>().droped2 = false;
		Enter(player, Make("PutDown"));
		Assert.True(Fell());
		Frames(45);
		Assert.Equal(2, Engine.Coroutines);
		Near(marker1.transform.position, player.transform.position);
	}

	/// <summary>
	/// PutDown asks box1's first slot, PutDown2 box2's second; the slide follows the marker as it
	/// is now.
	/// </summary>
	void TwoDropPoints<T>() where T : MonoBehaviour, new()
	{
		FallWorld();
		GameObject box1 = Make("Box"), box2 = Make("Box");
		// box1's droped1 is set and box2 has no flag, so PutDown is refused and PutDown2 drops the
		// player.
		box1.AddComponent<BoxNotMoveable6_1>().droped1 = true;
		box2.AddComponent<BoxNotMoveable6_1>();
		box2.AddComponent<BoxNotMoveable8_2>();
		Guard<T>(box1, box2);
		Frames(1);
		// Moved after the first frame, so a position read at startup would miss the new spot.
		marker2.transform.position = new Vector3(6, -4, 2);
		Enter(player, Make("PutDown"));
		Assert.False(Fell());
		Enter(player, Make("PutDown2"));
		Assert.True(Fell());
		Frames(45);
		Assert.Equal(2, Engine.Coroutines);
		Near(marker2.transform.position, player.transform.position);
	}

	[Fact]
	public void EachOfTwoDropPointsAsksItsOwnBox()
	{
		// Each call rebuilds the scene through FallWorld, so the three guard types run
		// independently.
		TwoDropPoints<MovePlayerDown6>();
		TwoDropPoints<Player>();
		TwoDropPoints<Player13>();
	}
}
