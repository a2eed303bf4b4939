/*
 * Checks the camera and follower scripts against a player object, and the trigger helpers against
 * tagged colliders, using only Make, Enter and frames.
 */
using UnityEngine;
using Xunit;

public class CameraTests : SceneTest
{
	[Fact]
	public void CameraFollowEasesTowardThePlayerAtHeightFifteenAndFollowPlayerCopiesItBelow()
	{
		GameObject someone = Make("Player", 6, 0, -6), cam = Make("MainCamera", 0, 15, 0), shadow = Make();
		cam.AddComponent<CameraFollow>().chickenPlayer = someone;
		shadow.AddComponent<FollowPlayer>().player = someone;
		Frames(1);
		// One frame moves the camera a small step toward the player's x and z, 0.1 of 6, while y
		// stays at 15, and 600 frames bring it over the player.
		Near(new Vector3(0.1f, 15, -0.1f), cam.transform.position);
		// FollowPlayer puts the shadow at the player's x and z, with y at -1.5.
		Assert.Equal(new Vector3(6, -1.5f, -6), shadow.transform.position);
		Frames(600);
		Near(new Vector3(6, 15, -6), cam.transform.position);
	}
}

public class TriggerHelperTests : SceneTest
{
	[Fact]
	public void TheHelpersCorrectDeactivateAndDestroyOnlyOnTheirTags()
	{
		GameObject mover = Make("Box"), spot = Make("CorrectPos", 2, 0, 4);
		mover.AddComponent<CorrectPos>().DestroyAfterCollision = true;
		// A Box-tagged collider leaves the mover in place. The CorrectPos spot moves it there and,
		// with DestroyAfterCollision set, removes the spot's Collider.
		Enter(mover, Make("Box", 6, 0, 6));
		Assert.Equal(new Vector3(0, 0, 0), mover.transform.position);
		Enter(mover, spot);
		Assert.Equal(new Vector3(2, 0, 4), mover.transform.position);
		Assert.Null(spot.GetComponent<Collider>());

		GameObject target = Make(), switcher = Make();
		switcher.AddComponent<DeactiveThat>().targetgameobject = target;
		// DeactiveThat and DestroyMe ignore a Player and act on the Box-tagged mover.
		Enter(switcher, Make("Player"));
		Assert.True(target.activeSelf);
		Enter(switcher, mover);
		Assert.False(target.activeSelf);

		GameObject doomed = Make("Finish");
		doomed.AddComponent<DestroyMe>();
		Enter(doomed, Make("Player"));
		Assert.NotNull(GameObject.FindGameObjectWithTag("Finish"));
		Enter(doomed, mover);
		Assert.Null(GameObject.FindGameObjectWithTag("Finish"));
	}
}
