/*
 * xUnit theories run the same steps on the four arena HUD types, Hud, HUD_L2, HUD_L3 and HUD_L4,
 * with each row passing that level's numbers, and one fact checks NotificationCenter. They post
 * messages, queue GUI clicks and run stub frames through the Jogo base helpers, then read the
 * HUD's fields and the labels, textures and level name that the stubs record. The HUD is held as
 * dynamic, so a field missing on one type fails only that row.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ArenaTests : Jogo
{
	// Job 6: arena HUD counters
	[Theory]
	[InlineData (typeof (Hud), 30)]
	[InlineData (typeof (HUD_L2), 200)]
	[InlineData (typeof (HUD_L3), 200)]
	[InlineData (typeof (HUD_L4), 200)]
	public void HudCountsAmmoHealthKillsAndTheCountdown (Type tipo, int municao)
	{
		Tiro tiro = TesteCena.Objeto<Tiro> ("Tiro");
		dynamic hud = NovoHud (tipo);
		Texture bala = hud.bala, sangue = hud.playerSangue;
		foreach (string mensagem in new[] { "MenosBala", "MenosBala", "MenosBalaDois", "MenosBalaTres", "PontoMais", "VidaMenos" })
			Post (mensagem);
		Frame ();
		// Two MenosBala take the row's ammo down by 2, e.g. 30 to 28 for Hud; one each of
		// MenosBalaDois, MenosBalaTres, PontoMais and VidaMenos gives 299, 249, one kill and
		// health 99.
		Assert.Equal (new object[] { municao - 2, 299, 249, 1, 99 }, new object[] { hud.ammo, hud.ammoDoisM, hud.ammoTresM, hud.zumbie, hud.vida });
		// Labels in drawing order: countdown, health, kills.
		Assert.Equal (new[] { "10", "99", "1" }, GUI.labels);
		Assert.Equal (municao - 2, GUI.drawn.Count (d => d.image == bala));
		Assert.Contains (GUI.drawn, d => d.image == sangue);
		Run (0.2f);
		Assert.DoesNotContain (GUI.drawn, d => d.image == sangue);
		Post ("Carregada");
		// Carregada refills to 30 on every HUD, even on those whose row starts at 200.
		Assert.Equal (30, hud.ammo);
		hud.ammo = 1;
		Post ("MenosBala");
		Assert.False (tiro.carregadaUm);
		Run (1.6f);
		Assert.Equal (9, hud.timer);
	}

	// Job 7: end of round
	[Theory]
	[InlineData (typeof (Hud), "MapaUm", 20, "Level_Select", "testeCena")]
	[InlineData (typeof (HUD_L2), "MapaDois", 25, "Level_SelectDois", "ArenaDois")]
	[InlineData (typeof (HUD_L3), "MapaTres", 30, "Level_SelectTres", "ArenaTres")]
	[InlineData (typeof (HUD_L4), "MapaQuatro", 35, "Level_SelectQuatro", "ArenaQuatro")]
	public void RoundEndsAtCountdownZeroOrDeathAndSavesTheKills (Type tipo, string chave, int meta, string selecao, string arena)
	{
		dynamic hud = NovoHud (tipo);
		// One kill short of the goal when the countdown ends, the round restarts in the same arena
		// and the kills are saved under the map's key.
		hud.zumbie = meta - 1;
		hud.timer = 1;
		Run (1.6f);
		Assert.Equal (arena, Level);
		Assert.Equal (meta - 1, PlayerPrefs.GetInt (chave));
		hud.zumbie = meta;
		Frame ();
		Assert.Equal (selecao, Level);
		// The stub's LoadLevel only records the name, so the name is reset by hand before the next
		// check.
		Application.loadedLevelName = null;
		// Death with time left also goes to level select, and the lower count of 3 replaces the
		// count saved earlier.
		hud.timer = 10;
		hud.vida = 0;
		hud.zumbie = 3;
		Frame ();
		Assert.Equal (selecao, Level);
		Assert.Equal (3, PlayerPrefs.GetInt (chave));
	}

	// Job 8: pause panel and tutorial overlay
	[Theory]
	[InlineData (typeof (Hud), "vinte", "MapaUm", "testeCena")]
	[InlineData (typeof (HUD_L2), "vintecinco", "MapaDois", "ArenaDois")]
	[InlineData (typeof (HUD_L3), "trinta", "MapaTres", "ArenaTres")]
	[InlineData (typeof (HUD_L4), "trintacinco", "MapaQuatro", "ArenaQuatro")]
	public void PausePanelFreezesTimeAndResumesRestartsLeavesOrSelectsWeaponOne (Type tipo, string tutorial, string chave, string arena)
	{
		Component um = Modelo (typeof (ArmaUmOn)), dois = Modelo (typeof (ArmaDoisOn)), tres = Modelo (typeof (ArmaTresOn));
		dynamic hud = NovoHud (tipo);
		GUI.Click (tutorial);
		Frame ();
		Assert.False (hud.tuts);
		// The stub multiplies each frame's time by timeScale, so while it is 0 Time.time stands
		// still and the countdown is expected to stay at 10.
		GUI.Click ("pause");
		Run (3);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (10, hud.timer);
		GUI.Click ("voltar");
		Run (2);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (9, hud.timer);

		Post ("ArmaUmEnabledOf");
		Post ("ArmaDoisEnabledOn");
		Post ("ArmaTresEnabledOn");
		GUI.Click ("pause");
		Run (0.1f);
		Assert.False (hud.ammoUm);
		GUI.Click ("armaum");
		Frame ();
		Assert.Equal (new[] { true, false, false }, new[] { um.renderer.enabled, dois.renderer.enabled, tres.renderer.enabled });
		Assert.True (hud.ammoUm);
		GUI.Click ("iniciar");
		Frame ();
		Assert.Equal (arena, Level);

		hud.zumbie = 4;
		GUI.Click ("menu");
		Frame ();
		Assert.Equal ("Menu", Level);
		Assert.Equal (1, Time.timeScale);
		foreach (string mapa in new[] { "MapaUm", "MapaDois", "MapaTres", "MapaQuatro" })
			Assert.Equal (mapa == chave ? 4 : 0, PlayerPrefs.GetInt (mapa));
	}

	// Job 17: messages
	[Fact]
	public void PostedMessagesReachEachLiveObserverAndSkipDestroyedOnes ()
	{
		TesteCena cena = new TesteCena ();
		Frame ();
		KillZumbie remetente = TesteCena.Objeto<KillZumbie> ("remetente");
		NotificationCenter.DefaultCenter ().PostNotification (remetente, "MenosBala");
		NotificationCenter.DefaultCenter ().PostNotification (remetente, "MenosBala");
		NotificationCenter.DefaultCenter ().PostNotification (remetente, "PontoMais");
		Assert.Equal (28, cena.hud.ammo);
		Assert.Equal (1, cena.hud.zumbie);
		// The HUD is destroyed at the end of the next frame, so PostNotification's RemoveAll drops
		// it and the kill count stays at 1.
		UnityEngine.Object.Destroy (cena.hud.gameObject);
		Frame ();
		NotificationCenter.DefaultCenter ().PostNotification (remetente, "PontoMais");
		Assert.Equal (1, cena.hud.zumbie);
	}
}
