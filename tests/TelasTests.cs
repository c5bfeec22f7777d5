/*
 * Tests for the menu-side screens, each driven through the frame loop: intro and tutorial screens,
 * the main menu, the four map-select screens and the loading screens. Each test places one screen
 * component with a background texture, steps frames, and reads which level was loaded and what GUI
 * drew or labelled.
 */
using System;
using UnityEngine;
using Xunit;

public class TelasTests : Jogo
{
	// Job 1: intro screens
	[Theory]
	[InlineData (typeof (Aum), 1.8f, "Adois")]
	[InlineData (typeof (Adois), 1.8f, "Atres")]
	[InlineData (typeof (Atres), 1.8f, "Creditos")]
	[InlineData (typeof (Creditos), 2.5f, "Menu")]
	public void IntroScreenLoadsTheNextInTimeOrMenuOnAHeldButton (Type tela, float espera, string proxima)
	{
		dynamic s = Objeto (tela);
		Texture2D bg = s.bg = TesteCena.Arte ();
		// Stops 0.05 s short of the wait, e.g. 1.75 s (105 frames) for Aum. One more Run (0.1f)
		// adds 6 frames, which crosses the threshold.
		Run (espera - 0.05f);
		Assert.Null (Level);
		Assert.Contains (GUI.drawn, d => d.image == bg);
		Run (0.1f);
		Assert.Equal (proxima, Level);
		// Clears the loaded level so the next assertion can only pass if the held button causes a
		// new load.
		Application.loadedLevelName = null;
		Input.mouseHeld = true;
		Frame ();
		Assert.Equal ("Menu", Level);
	}

	// Job 2: tutorial screen
	[Fact]
	public void TutorialScreenStaysUntilAClickLoadsMenu ()
	{
		Tuts tuts = TesteCena.Objeto<Tuts> ("Tuts");
		tuts.bg = TesteCena.Arte ();
		Run (3);
		Assert.Null (Level);
		Assert.Contains (GUI.drawn, d => d.image == tuts.bg);
		Input.mouseHeld = true;
		Frame ();
		Assert.Equal ("Menu", Level);
	}

	// Job 3: main menu
	[Fact]
	public void MenuPlayOpensTheFirstMapSelectAfterItsSound ()
	{
		Menu menu = TesteCena.Objeto<Menu> ("Menu");
		menu.bg = TesteCena.Arte ();
		AudioSource som = menu.gameObject.AddComponent<AudioSource> ();
		Frame ();
		GUI.Click ("play");
		Frame ();
		Assert.Equal (1, som.plays);
		// Together with the frame after the click, this is 28 frames of sound with no load; 6 more
		// frames reach Level_Select.
		Run (0.45f);
		Assert.Null (Level);
		Run (0.1f);
		Assert.Equal ("Level_Select", Level);
		// The level is not reset between these buttons, so each assertion sees the latest load.
		GUI.Click ("set");
		Frame ();
		Assert.Equal ("Tuts", Level);
		GUI.Click ("fb");
		Frame ();
		Assert.Equal ("https://fanpage.example/gamepage", Application.openedURL);
		Assert.False (Application.quitRequested);
		GUI.Click ("quit");
		Frame ();
		Assert.True (Application.quitRequested);
	}

	// Job 4: map select
	[Theory]
	[InlineData (typeof (LvUm), "MapaUm", "map1", "LD_MAPum", "Level_SelectQuatro", "Level_SelectDois")]
	[InlineData (typeof (LvDois), "MapaDois", "map2", "LD_MAPdois", "Level_Select", "Level_SelectTres")]
	[InlineData (typeof (LvTres), "MapaTres", "map3", "LD_MAPtres", "Level_SelectDois", "Level_SelectQuatro")]
	[InlineData (typeof (LvQuatro), "MapaQuatro", "map4", "LD_MAPquatro", null, null)]
	public void MapSelectShowsItsKillsAndWalksTheChain (Type tela, string chave, string mapa, string carregando, string voltar, string proxima)
	{
		// For LvUm both keys are the same and 7 overwrites 3. For the other screens, a lone " 7"
		// label shows that each screen reads its own key and not MapaUm.
		PlayerPrefs.SetInt ("MapaUm", 3);
		PlayerPrefs.SetInt (chave, 7);
		dynamic s = Objeto (tela);
		s.bg = TesteCena.Arte ();
		Frame ();
		Assert.Equal (new[] { " 7" }, GUI.labels);
		foreach (var (botao, nivel) in new[] { (mapa, carregando), ("back", voltar), ("next", proxima), ("bmenu", "Menu") }) {
			Application.loadedLevelName = null;
			// Where no target is given (LvQuatro's back and next), nothing is clicked and the
			// frame must load nothing.
			if (nivel != null)
				GUI.Click (botao);
			Frame ();
			Assert.Equal (nivel, Level);
		}
	}

	// Job 5: loading screens
	[Theory]
	[InlineData (typeof (LdMapUm), "testeCena")]
	[InlineData (typeof (LdMapDois), "ArenaDois")]
	[InlineData (typeof (LdMapTres), "ArenaTres")]
	[InlineData (typeof (LdMapQuatro), "ArenaQuatro")]
	public void LoadingScreenLoadsItsArenaAtOnce (Type tela, string arena)
	{
		dynamic s = Objeto (tela);
		s.bg = TesteCena.Arte ();
		// A single frame is enough to load the arena and show the label.
		Frame ();
		Assert.Equal (arena, Level);
		Assert.Contains (" LOADING... ", GUI.labels);
	}
}
