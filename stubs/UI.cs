// Stand-in for the Unity engine's UI components (UnityEngine.UI), not the engine: nothing is drawn;
// a click is the host's button.onClick.Invoke().
using System;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
		public Color color = Color.white;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Mask : Behaviour
	{
	}

	public class Button : Behaviour
	{
		public readonly ButtonClickedEvent onClick = new ButtonClickedEvent();

		public class ButtonClickedEvent
		{
			Action listeners;

			public void AddListener(Action call)
			{
				listeners += call;
			}

			public void Invoke()
			{
				if (listeners != null)
					listeners();
			}
		}
	}
}
