using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in keeps one scene, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds scenes as the host side does: objects with components, fields wired, triggers sent,
/// frames run. Each test starts on an empty scene.
/// </summary>
public abstract class SceneTest
{
	protected GameObject player, model, right, left, up, down, goBack, marker1, marker2;
	protected Bounce bounce;
	protected AnimationController facing;
	protected tut hints;
	protected Image cover;

	protected SceneTest()
	{
		Engine.Reset();
	}

	protected static GameObject Make(string tag = "Untagged", float x = 0, float y = 0, float z = 0)
	{
		GameObject g = new GameObject();
		g.tag = tag;
		g.transform.position = new Vector3(x, y, z);
		g.AddComponent<Collider>();
		return g;
	}

	protected static GameObject Hidden()
	{
		GameObject g = Make();
		g.SetActive(false);
		return g;
	}

	protected static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame();
	}

	protected static void Press(KeyCode key)
	{
		Input.keysDown.Add(key);
		Engine.Frame();
	}

	protected static void Enter(GameObject target, GameObject other)
	{
		target.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
	}

	protected static void Stay(GameObject target, GameObject other)
	{
		target.SendMessage("OnTriggerStay", other.GetComponent<Collider>());
	}

	protected static void Exit(GameObject target, GameObject other)
	{
		target.SendMessage("OnTriggerExit", other.GetComponent<Collider>());
	}

	protected static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.Equal(expected.x, actual.x, 2);
		Assert.Equal(expected.y, actual.y, 2);
		Assert.Equal(expected.z, actual.z, 2);
	}

	protected static AudioSource Audio(GameObject g)
	{
		return g.GetComponent<AudioSource>() ?? g.AddComponent<AudioSource>();
	}

	/// <summary>
	/// The player at the origin with Bounce and its four side sensors, and its model.
	/// </summary>
	protected void Rig()
	{
		player = Make("Player");
		Audio(player);
		player.AddComponent<Rigidbody>();
		bounce = player.AddComponent<Bounce>();
		bounce.Scratch1 = new AudioClip();
		bounce.Scratch2 = new AudioClip();
		(right = Make()).AddComponent<PreventInputRight>();
		(left = Make()).AddComponent<PreventInputLeft>();
		(up = Make()).AddComponent<PreventInputUp>();
		(down = Make()).AddComponent<PreventInputDown>();
		model = Make();
		model.AddComponent<Animator>();
		facing = model.AddComponent<AnimationController>();
		facing.thePlayer = player;
		facing.goBackG = goBack = Hidden();
		bounce.rightGameObject = facing.rightGameObject = right;
		bounce.leftGameObject = facing.leftGameObject = left;
		bounce.upGameObject = facing.upGameObject = up;
		bounce.downGameObject = facing.downGameObject = down;
	}

	/// <summary>
	/// The rig with the MainCamera's hints, the _GM fade over a clear cover, and two end markers.
	/// </summary>
	protected void FallWorld()
	{
		Engine.Reset();
		Rig();
		hints = Make("MainCamera").AddComponent<tut>();
		hints.boxHereHint = Hidden();
		hints.boxHereProHint = Hidden();
		hints.ohHint = Hidden();
		GameObject gm = Make("_GM");
		cover = gm.AddComponent<Image>();
		cover.color = new Color(0, 0, 0, 0);
		gm.AddComponent<Fading>().fadeImage = cover;
		marker1 = Make("Untagged", 0, -4, -4);
		marker2 = Make("Untagged", 4, -4, 0);
	}

	/// <summary>
	/// A drop-point guard on the player, its fields wired by name as the scene wires them.
	/// </summary>
	protected T Guard<T>(params GameObject[] boxes) where T : MonoBehaviour, new()
	{
		T guard = player.AddComponent<T>();
		void Wire(string field, object value) => typeof(T).GetField(field)?.SetValue(guard, value);
		Wire("player", player);
		Wire("playerParent", player);
		Wire("mazeyPlayer", model);
		Wire("box", boxes[0]);
		for (int i = 0; i < boxes.Length; i++)
			Wire("box" + (i + 1), boxes[i]);
		Wire("endPosGameobject", marker1);
		Wire("endPosGameobject1", marker1);
		Wire("endPosGameobject2", marker2);
		Wire("error", new AudioClip());
		return guard;
	}

	protected bool Fell()
	{
		return player.GetComponent<Bounce>() == null;
	}
}
