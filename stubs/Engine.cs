// Stand-in for the Unity engine, not the engine: objects, components and behaviours as the game's
// scripts use them, and the one frame call with which the host side (example/, tests/) runs them.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>
		/// Takes the object out at once; null is ignored.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj != null)
				obj.Remove();
		}

		internal virtual void Remove()
		{
			destroyed = true;
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf { get; private set; }

		public GameObject()
		{
			name = "New Game Object";
			activeSelf = true;
			AddComponent<Transform>();
			scene.Add(this);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T found)
					return found;
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			// A RectTransform takes the place of the plain Transform, as in Unity.
			if (c is Transform t)
			{
				components.Remove(transform);
				transform = t;
			}
			components.Add(c);
			return c;
		}

		/// <summary>
		/// The first active object in the scene with the tag, or null.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			return scene.Find(g => g.tag == tag && g.activeSelf);
		}

		/// <summary>
		/// Calls the method of that name, public or private, on every behaviour of this object.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
				if (!c.destroyed && c is MonoBehaviour b)
					b.Call(methodName, value);
		}

		internal override void Remove()
		{
			base.Remove();
			foreach (Component c in components.ToArray())
				c.Remove();
			scene.Remove(this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal override void Remove()
		{
			base.Remove();
			gameObject.components.Remove(this);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public Transform parent { get; private set; }

		public void SetParent(Transform parent)
		{
			this.parent = parent;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Run(this, routine);
		}

		public void StartCoroutine(string methodName)
		{
			StartCoroutine((IEnumerator)Call(methodName, null));
		}

		internal object Call(string methodName, object value)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return null;
			object[] args = m.GetParameters().Length == 0 ? null : new[] { value };
			return m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// The host side's handle on the stand-in: Frame runs one frame of the scene, Reset clears it.
	/// </summary>
	public static class Engine
	{
		sealed class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double resumeAt;
		}

		static readonly List<Routine> routines = new List<Routine>();
		static double now;
		static float fixedTime;

		/// <summary>
		/// How many coroutines are running now, for the host to read.
		/// </summary>
		public static int Coroutines { get { return routines.Count; } }

		/// <summary>
		/// One frame of 1/60 s: Start on new behaviours, FixedUpdate for each fixed step that the frame
		/// holds, Update, then the coroutines whose wait is over; then the frame's input ends.
		/// </summary>
		public static void Frame()
		{
			const float frameTime = 1f / 60f;
			now += frameTime;
			Send("Start");
			for (fixedTime += frameTime; fixedTime >= Time.fixedDeltaTime - 1e-6f; fixedTime -= Time.fixedDeltaTime)
			{
				Time.deltaTime = Time.fixedDeltaTime;
				Send("FixedUpdate");
			}
			Time.deltaTime = frameTime;
			Send("Update");
			foreach (Routine r in routines.ToArray())
			{
				if (r.owner.destroyed)
					routines.Remove(r);
				else if (now >= r.resumeAt - 1e-6)
					Step(r);
			}
			Input.EndFrame();
		}

		/// <summary>
		/// Ends the scene and forgets settings, input and what the application was asked.
		/// </summary>
		public static void Reset()
		{
			EndScene();
			routines.Clear();
			PlayerPrefs.ints.Clear();
			Input.EndFrame();
			Application.loadedLevel = 0;
			Application.loadedLevelName = null;
			Application.openedURL = null;
			Application.quit = false;
		}

		internal static void EndScene()
		{
			foreach (GameObject g in GameObject.scene.ToArray())
				g.Remove();
		}

		/// <summary>
		/// Start once for each new behaviour, other messages only after it; active objects only.
		/// </summary>
		static void Send(string message)
		{
			foreach (GameObject g in GameObject.scene.ToArray())
				foreach (Component c in g.components.ToArray())
					if (c is MonoBehaviour b && !b.destroyed && b.enabled && g.activeSelf && b.started != (message == "Start"))
					{
						b.started = true;
						b.Call(message, null);
					}
		}

		internal static void Run(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Step(r);
		}

		static void Step(Routine r)
		{
			if (r.body.MoveNext())
				r.resumeAt = now + (r.body.Current is WaitForSeconds w ? w.seconds : 0.001);
			else
				routines.Remove(r);
		}
	}
}
