// Stand-in for the game engine's immediate-mode GUI. It draws nothing: it records the labels and
// textures of each OnGUI pass, and answers buttons from the clicks the host queued.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ScaleMode { StretchToFill }

	public class Texture : Object
	{
		public int width, height;
		public Vector2 texelSize { get { return new Vector2 (1f / width, 1f / height); } }
	}

	// A blank texture, the placeholder for the game's art.
	public class Texture2D : Texture
	{
		public Texture2D (int width, int height) { this.width = width; this.height = height; }
	}

	public class GUISkin : Object { }

	public class GUIStyle
	{
		public string name;
		public static implicit operator GUIStyle (string name) { return new GUIStyle { name = name }; }
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static Color color = Color.white;
		public static List<string> labels = new List<string> ();
		public static List<(Rect rect, Texture image, float alpha)> drawn = new List<(Rect, Texture, float)> ();
		internal static List<Vector2> clicks = new List<Vector2> ();
		static Dictionary<string, Rect> buttons = new Dictionary<string, Rect> ();

		// Queues a click at the centre of where the button of that style was last drawn.
		public static void Click (string style)
		{
			clicks.Add (buttons[style].center);
		}

		internal static void Begin ()
		{
			labels.Clear ();
			drawn.Clear ();
		}

		public static void DrawTexture (Rect position, Texture image, ScaleMode scaleMode) { drawn.Add ((position, image, color.a)); }
		public static void DrawTexture (Rect position, Texture image) { drawn.Add ((position, image, color.a)); }
		public static void Label (Rect position, string text, GUIStyle style) { labels.Add (text); }

		public static bool Button (Rect position, string text, GUIStyle style)
		{
			buttons[style.name] = position;
			int click = clicks.FindIndex (position.Contains);
			if (click < 0)
				return false;
			clicks.RemoveAt (click);
			return true;
		}
	}
}
