// Stand-in for the game engine's runtime services: time, input, levels, saved settings and the log.
// The host sets the input and the screen, and reads the level asked for.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
		public static float time;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		public static bool mouseHeld;
		public static List<Touch> touches = new List<Touch> ();
		/// <summary>
		/// Only the left button, 0, can read true, while Unity also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButton (int button) { return button == 0 && mouseHeld; }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch (int index) { return touches[index]; }
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Application
	{
		public static string loadedLevelName;
		public static bool quitRequested;
		public static string openedURL;
		/// <summary>
		/// Only records the name: the scene stays as it is, whereas Unity replaces it with the
		/// loaded level.
		/// </summary>
		public static void LoadLevel (string name) { loadedLevelName = name; }
		public static void Quit () { quitRequested = true; }
		public static void OpenURL (string url) { openedURL = url; }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int> ();
		public static void SetInt (string key, int value) { values[key] = value; }
		public static int GetInt (string key) { int value; return values.TryGetValue (key, out value) ? value : 0; }
		public static void DeleteAll () { values.Clear (); }
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class RequireComponent : Attribute
	{
		public Type type;
		public RequireComponent (Type type) { this.type = type; }
	}

	public class HideInInspector : Attribute { }
}
