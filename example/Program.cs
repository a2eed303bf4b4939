// The start: does the engine's part for one small level on the engine stand-in. It builds the scene
// from the game's own classes, presses the arrow keys, sends the triggers that the engine's physics
// would send, and prints what happens.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every object gets a Collider because Trigger passes the other object's Collider as the message
/// argument.
/// </summary>
static class Program
{
	static GameObject Make(string tag, float x, float y, float z)
	{
		GameObject g = new GameObject();
		g.tag = tag;
		g.transform.position = new Vector3(x, y, z);
		g.AddComponent<Collider>();
		return g;
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame();
	}

	static void Trigger(GameObject target, string message, GameObject other)
	{
		target.SendMessage(message, other.GetComponent<Collider>());
	}

	/// <summary>
	/// Holds the key for 30 frames and calls the hop refused when the position has not changed.
	/// </summary>
	static void Hop(GameObject player, KeyCode key)
	{
		Vector3 before = player.transform.position;
		Input.keysDown.Add(key);
		Frames(30);
		Vector3 p = player.transform.position;
		Console.WriteLine(p == before
			? $"{key}: refused, the player stays at ({p.x}, {p.y}, {p.z})"
			: $"{key}: the player hops to ({p.x}, {p.y}, {p.z})");
	}

	static void Main()
	{
		// Set before anything runs, because the goal loads the level after this one, so the run
		// ends on level 2.
		Application.loadedLevel = 1;

		GameObject player = Make("Player", 0, 0, 0);
		player.AddComponent<AudioSource>();
		player.AddComponent<Rigidbody>();
		Bounce bounce = player.AddComponent<Bounce>();
		bounce.Scratch1 = new AudioClip();
		bounce.Scratch2 = new AudioClip();
		GameObject right = Make("Untagged", 0, 0, 1), left = Make("Untagged", 0, 0, -1);
		GameObject up = Make("Untagged", -1, 0, 0), down = Make("Untagged", 1, 0, 0);
		right.AddComponent<PreventInputRight>();
		left.AddComponent<PreventInputLeft>();
		up.AddComponent<PreventInputUp>();
		down.AddComponent<PreventInputDown>();
		bounce.rightGameObject = right;
		bounce.leftGameObject = left;
		bounce.upGameObject = up;
		bounce.downGameObject = down;

		GameObject model = Make("Untagged", 0, 0, 0);
		model.AddComponent<Animator>();
		AnimationController facing = model.AddComponent<AnimationController>();
		facing.thePlayer = player;
		facing.goBackG = new GameObject();
		facing.rightGameObject = right;
		facing.leftGameObject = left;
		facing.upGameObject = up;
		facing.downGameObject = down;

		GameObject cam = Make("MainCamera", 0, 15, 0);
		cam.AddComponent<CameraFollow>().chickenPlayer = player;
		tut hints = cam.AddComponent<tut>();
		hints.boxHereHint = new GameObject();
		hints.boxHereProHint = new GameObject();
		hints.ohHint = new GameObject();
		// The hint starts hidden, and only a fall shows it.
		hints.ohHint.SetActive(false);

		GameObject gm = Make("_GM", 0, 0, 0);
		Image cover = gm.AddComponent<Image>();
		gm.AddComponent<Fading>().fadeImage = cover;

		GameObject box = Make("Box", 4, 0, 2), boxSlot = Make("Untagged", 4, -2, 2);
		box.AddComponent<AudioSource>();
		BoxNotMoveable boxScript = box.AddComponent<BoxNotMoveable>();
		boxScript.endPosGameobject = boxSlot;
		boxScript.boxIsDown = new AudioClip();

		MovePlayerDown4 fall = player.AddComponent<MovePlayerDown4>();
		fall.box = box;
		fall.playerParent = player;
		fall.player = player;
		fall.mazeyPlayer = model;
		fall.endPosGameobject = Make("Untagged", 2, -4, 2);
		fall.error = new AudioClip();

		GameObject goal = Make("Untagged", 2, 0, 4);
		goal.AddComponent<AudioSource>();
		goal.AddComponent<MeshRenderer>();
		goal.AddComponent<LevelUp>().levelUp = new AudioClip();
		Make("LevelUpLight", 2, 2, 4);

		// One frame before any key is pressed, so each component has run its first frame.
		Frames(1);
		Console.WriteLine($"Level {Application.loadedLevel}: the player starts at (0, 0, 0)");
		Hop(player, KeyCode.RightArrow);

		// The wall sits on the cell that an up hop from (0, 0, 2) would reach, with x minus 2. The
		// up sensor reporting it makes the hop refused.
		GameObject wall = Make("Wall", -2, 0, 2);
		Trigger(up, "OnTriggerStay", wall);
		Hop(player, KeyCode.UpArrow);

		// PutDown starts the slide to the slot at (4, -2, 2), and 60 frames covers it. Only the
		// Collider-tagged entry sets the box.
		Trigger(box, "OnTriggerEnter", Make("PutDown", 4, 0, 2));
		Frames(60);
		Trigger(box, "OnTriggerEnter", Make("Collider", 4, -2, 2));
		Vector3 b = box.transform.position;
		Console.WriteLine($"The box slides into its slot at ({Math.Round(b.x, 2)}, {Math.Round(b.y, 2)}, {Math.Round(b.z, 2)}) and is set: {boxScript.notMoveable}");

		// Down hops from (0, 0, 2) to the drop point at (2, 0, 2). With the box set, the fall
		// guard leaves the player in control.
		Hop(player, KeyCode.DownArrow);
		Trigger(player, "OnTriggerEnter", Make("PutDown", 2, 0, 2));
		Frames(60);
		Console.WriteLine($"The player crosses the filled drop point and keeps control: {player.GetComponent<Bounce>() != null}");

		Hop(player, KeyCode.RightArrow);
		Trigger(goal, "OnTriggerEnter", player);
		Console.WriteLine("The player reaches the goal");
		// Bounded so that a fade that never loads still ends the run. The goal's fade takes about
		// 110 frames.
		int frames = 0;
		while (Application.loadedLevel == 1 && frames++ < 600)
			Engine.Frame();
		Console.WriteLine($"After the fade (cover alpha {Math.Round(cover.color.a, 2)}), level {Application.loadedLevel} is loaded");
	}
}
