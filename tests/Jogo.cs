/*
 * Shared base for the game tests: its constructor puts the engine's static state back to a known
 * start, and its static helpers step frames, inject touches, post notifications and build
 * components on new game objects. That state is static and shared, so the assembly attribute below
 * turns off parallel test runs; otherwise one test's reset could land in the middle of another
 * test's frames.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty level, as the engine leaves it after loading one.
/// </summary>
public abstract class Jogo
{
	/// <summary>
	/// xUnit builds a new instance for every test, so this reset runs before each one. Tests
	/// measure against the 1280 by 720 screen and a time scale of 1.
	/// </summary>
	protected Jogo ()
	{
		Engine.Clear ();
		PlayerPrefs.DeleteAll ();
		Input.touches.Clear ();
		Input.mouseHeld = false;
		Time.timeScale = 1;
		Screen.width = 1280;
		Screen.height = 720;
		Application.loadedLevelName = null;
		Application.quitRequested = false;
		Application.openedURL = null;
	}

	protected static string Level { get { return Application.loadedLevelName; } }

	protected static void Frame ()
	{
		Engine.Frame (1 / 60f);
	}

	protected static void Run (float seconds)
	{
		// Runs at 60 frames a second, rounded: Run (0.45f) gives 27 frames and Run (1.75f) gives
		// 105.
		for (int i = 0; i < Math.Round (seconds * 60); i++)
			Frame ();
	}

	protected static void Post (string name)
	{
		NotificationCenter.DefaultCenter ().PostNotification (null, name);
	}

	protected static void Toque (TouchPhase phase, float x, float y)
	{
		// The touch exists for exactly one frame and is then removed.
		Input.touches.Add (new Touch { phase = phase, position = new Vector2 (x, y) });
		Frame ();
		Input.touches.Clear ();
	}

	/// <summary>
	/// The return type is dynamic so callers can set the component's own fields without a cast.
	/// Note that z comes before x in the parameters.
	/// </summary>
	protected static dynamic Objeto (Type type, string tag = "Untagged", float z = 0, float x = 0)
	{
		GameObject o = new GameObject (type.Name);
		o.tag = tag;
		o.transform.position = new Vector3 (x, 0, z);
		return o.AddComponent (type);
	}

	protected static Collider Corpo (Component c, float radius, bool trigger = false)
	{
		Collider corpo = c.gameObject.AddComponent<Collider> ();
		corpo.radius = radius;
		corpo.isTrigger = trigger;
		return corpo;
	}

	// A weapon model, shown by its renderer and animated.
	protected static Component Modelo (Type tipo)
	{
		Component modelo = Objeto (tipo);
		modelo.gameObject.AddComponent<Renderer> ();
		modelo.gameObject.AddComponent<Animation> ();
		return modelo;
	}

	protected static GameObject[] Copias (string name)
	{
		// Counts only copies named with the (Clone) suffix that still test true, so destroyed
		// copies drop out.
		return Engine.scene.Where (o => o.name == name + "(Clone)" && o).ToArray ();
	}

	protected static dynamic NovoHud (Type type)
	{
		dynamic hud = Objeto (type);
		hud.bala = TesteCena.Arte ();
		hud.playerSangue = TesteCena.Arte ();
		hud.puseBG = TesteCena.Arte ();
		Frame ();
		return hud;
	}
}
