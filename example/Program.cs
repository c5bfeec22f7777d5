// Plays the engine's part for the first map's arena: builds the level, runs frames of 1/60 s, clicks
// the tutorial away, touches the fire button now and then, and prints what the HUD draws: once a
// second, when the countdown reaches 0, and in the frame that loads the next level.
using System;
using System.Linq;
using UnityEngine;

TesteCena cena = new TesteCena ();
for (int frame = 1; Application.loadedLevelName == null; frame++) {
	cena.Tocar (frame > 300 && frame % 30 == 0);
	Engine.Frame (1 / 60f);
	if (frame == 1)
		GUI.Click ("vinte");
	if (frame % 60 == 0 || GUI.labels[0] == "0" || Application.loadedLevelName != null)
		Console.WriteLine ("{0,4:F1} s  timer {1,2}  health {2,3}  kills {3}  ammo {4,2}", frame / 60f,
		                   GUI.labels[0], GUI.labels[1], GUI.labels[2], GUI.drawn.Count (d => d.image == cena.hud.bala));
}
Console.WriteLine ("The HUD loaded: " + Application.loadedLevelName);
