// Plain stand-in of the Unity engine: Input (touches, keys, axes, buttons as the host queued them for this frame).
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { Escape = 27, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276 }

	public enum TouchPhase { Began, Moved, Stationary, Ended }

	public struct Touch
	{
		public Vector2 position { get; set; }       // from the bottom left of the screen
		public Vector2 deltaPosition { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		internal static Touch[] nextTouches = new Touch[0];
		internal static HashSet<KeyCode> nextKeys = new HashSet<KeyCode>();
		internal static HashSet<string> nextButtons = new HashSet<string>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static Touch[] frameTouches = new Touch[0];
		static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static HashSet<string> buttons = new HashSet<string>();

		internal static void NextFrame()
		{
			frameTouches = nextTouches;
			keys = nextKeys;
			buttons = nextButtons;
			nextTouches = new Touch[0];
			nextKeys = new HashSet<KeyCode>();
			nextButtons = new HashSet<string>();
		}

		public static int touchCount { get { return frameTouches.Length; } }
		public static Touch GetTouch(int index) { return frameTouches[index]; }
		public static Touch[] touches { get { return (Touch[])frameTouches.Clone(); } }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
		/// <summary>
		/// An unset button or axis name gives false or 0 in this stub, while Unity throws an
		/// ArgumentException for names missing from its input settings.
		/// </summary>
		public static bool GetButtonDown(string buttonName) { return buttons.Contains(buttonName); }
		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float value) ? value : 0f; }
	}
}
