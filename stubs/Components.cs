// Stand-in for the Unity engine's built-in components, not the engine: there is no physics,
// animation, rendering or sound device, so these only hold what the scripts set.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
	}

	public class Rigidbody : Component
	{
	}

	public class Animator : Behaviour
	{
	}

	public class MeshRenderer : Component
	{
	}

	public class AudioClip : Object
	{
	}

	public class Sprite : Object
	{
	}

	/// <summary>
	/// Records each clip played in place of playing it.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public readonly List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			played.Add(clip);
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition;
		public Vector2 sizeDelta;
		public Vector2 anchorMin;
		public Vector2 anchorMax;
		public Vector2 pivot;
		public Vector3 localEulerAngles;
	}
}
