// Stand-in for the Unity engine's time, input, application and settings, not the engine: the host
// side sets the input and reads what the scripts asked of the application.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>
		/// The frame's time in Update, the fixed step in FixedUpdate.
		/// </summary>
		public static float deltaTime = 1f / 60f;
		public static float fixedDeltaTime = 0.02f;
	}

	public enum KeyCode { UpArrow, DownArrow, LeftArrow, RightArrow, R, H }

	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>
	/// Keys, touches and mouse buttons set by the host count for one frame.
	/// </summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		public static readonly HashSet<int> mouseButtonsDown = new HashSet<int>();
		public static readonly HashSet<int> mouseButtonsUp = new HashSet<int>();

		public static bool GetKeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}

		public static bool GetMouseButtonDown(int button)
		{
			return mouseButtonsDown.Contains(button);
		}

		public static bool GetMouseButtonUp(int button)
		{
			return mouseButtonsUp.Contains(button);
		}

		internal static void EndFrame()
		{
			touches = new Touch[0];
			keysDown.Clear();
			mouseButtonsDown.Clear();
			mouseButtonsUp.Clear();
		}
	}

	/// <summary>
	/// Loading a level ends the scene and records the level; the host builds the next one.
	/// </summary>
	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName;
		public static string openedURL;
		public static bool quit;

		public static void LoadLevel(int index)
		{
			Engine.EndScene();
			loadedLevel = index;
		}

		public static void LoadLevel(string name)
		{
			Engine.EndScene();
			loadedLevelName = name;
		}

		public static void Quit()
		{
			quit = true;
		}

		public static void OpenURL(string url)
		{
			openedURL = url;
		}
	}

	/// <summary>
	/// Kept in memory; a missing key reads 0.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			ints.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}
}
