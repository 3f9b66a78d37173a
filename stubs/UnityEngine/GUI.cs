// Plain stand-in of the Unity engine: the immediate-mode GUI (controls recorded for the host, a queued click taken by the first control under it).
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	/// <summary>
	/// Only two of Unity's text anchors exist here.
	/// </summary>
	public enum TextAnchor { MiddleLeft, MiddleCenter }

	public class GUIStyle
	{
		public int fontSize { get; set; }
		public TextAnchor alignment { get; set; }
	}

	public sealed class GUISkin : Object
	{
		public GUIStyle label { get; set; } = new GUIStyle();
		public GUIStyle button { get; set; } = new GUIStyle { alignment = TextAnchor.MiddleCenter };
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		static readonly GUISkin defaultSkin = new GUISkin();
		static readonly Stack<(Vector2, Rect)> areas = new Stack<(Vector2, Rect)>();
		static GUISkin current;
		static Vector2 offset;
		static Rect clip;
		internal static List<GuiControl> drawn = new List<GuiControl>();
		internal static Vector2? click;

		public static GUISkin skin { get { return current ?? defaultSkin; } set { current = value; } }
		public static Color color { get; set; } = Color.white;
		public static Color contentColor { get; set; } = Color.white;
		public static Color backgroundColor { get; set; } = Color.white;
		public static bool enabled { get; set; } = true;

		// Each OnGUI call starts from the default state.
		internal static void Reset()
		{
			current = null;
			color = contentColor = backgroundColor = Color.white;
			enabled = true;
			offset = Vector2.zero;
			clip = new Rect(0f, 0f, Screen.width, Screen.height);
			areas.Clear();
		}

		static Rect Record(string kind, Rect position, string text, Texture image)
		{
			var onScreen = new Rect(position.x + offset.x, position.y + offset.y, position.width, position.height);
			drawn.Add(new GuiControl { Kind = kind, Rect = onScreen, Text = text, Texture = image == null ? null : image.name, Enabled = enabled });
			return onScreen;
		}

		// Takes this frame's click when it falls on the enabled control (and inside the view or window holding it).
		static bool Clicked(Rect onScreen, out Vector2 at)
		{
			at = click.GetValueOrDefault();
			if (!enabled || click == null || !clip.Contains(at) || !onScreen.Contains(at))
			{
				return false;
			}
			click = null;
			return true;
		}

		public static void Label(Rect position, string text) { Record("Label", position, text, null); }
		public static void Label(Rect position, Texture image) { Record("Label", position, null, image); }
		public static void Box(Rect position, Texture image) { Record("Box", position, null, image); }
		public static void DrawTexture(Rect position, Texture image) { Record("Texture", position, null, image); }
		public static bool Button(Rect position, string text) { return Clicked(Record("Button", position, text, null), out _); }
		public static bool Button(Rect position, Texture image) { return Clicked(Record("Button", position, null, image), out _); }

		// Typing is not simulated: the text comes back as it was.
		public static string TextField(Rect position, string text, int maxLength)
		{
			Clicked(Record("TextField", position, text, null), out _);
			return text;
		}

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			Rect onScreen = Record("Slider", position, null, null);
			GuiControl slider = drawn[drawn.Count - 1];
			if (Clicked(onScreen, out Vector2 at))
			{
				value = leftValue + (rightValue - leftValue) * (at.x - onScreen.x) / onScreen.width;
			}
			value = Mathf.Clamp(value, Mathf.Min(leftValue, rightValue), Mathf.Max(leftValue, rightValue));
			slider.Text = value.ToString(CultureInfo.InvariantCulture);
			return value;
		}

		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			Rect onScreen = Record("ScrollView", position, null, null);
			scrollPosition.x = Mathf.Clamp(scrollPosition.x, 0f, Mathf.Max(0f, viewRect.width - position.width));
			scrollPosition.y = Mathf.Clamp(scrollPosition.y, 0f, Mathf.Max(0f, viewRect.height - position.height));
			// No scrollbars are drawn and the view can't be dragged. The position changes only
			// when the caller passes a new one, and it is clamped to the content.
			Enter(onScreen, onScreen.position - scrollPosition - viewRect.position);
			return scrollPosition;
		}

		public static void EndScrollView() { (offset, clip) = areas.Pop(); }

		public static Rect ModalWindow(int id, Rect clientRect, WindowFunction func, string text)
		{
			Rect onScreen = Record("Window", clientRect, text, null);
			Enter(onScreen, onScreen.position);
			// Controls outside the window are not blocked here: one drawn earlier under the click
			// still takes it. Unity's modal window keeps input from all other controls.
			func(id);
			(offset, clip) = areas.Pop();
			return clientRect;
		}

		static void Enter(Rect area, Vector2 newOffset)
		{
			areas.Push((offset, clip));
			offset = newOffset;
			float x = Mathf.Max(clip.x, area.x), y = Mathf.Max(clip.y, area.y);
			clip = new Rect(x, y, Mathf.Max(0f, Mathf.Min(clip.xMax, area.xMax) - x), Mathf.Max(0f, Mathf.Min(clip.yMax, area.yMax) - y));
		}
	}
}
