/*
 * xUnit tests cover the weapon buttons, the bullets and zombie health, built from TesteCena's
 * arena or from single objects made with the Jogo base helpers. They touch the fire buttons, post
 * the messages that switch weapons, run stub frames, and then check the HUD's ammo, the sounds and
 * animations played, and the copies that Instantiate made. Bullet hits come from the stub physics,
 * where every collider is a sphere, RaycastAll tests a segment against them, and Engine.Contacts
 * sends the contact messages.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ArmasTests : Jogo
{
	// Job 9: three-weapon fire button
	[Fact]
	public void FireButtonFiresWeaponOneWhileAFingerRestsOnItUntilEmpty ()
	{
		TesteCena cena = new TesteCena ();
		Frame ();
		cena.Tocar (true);
		Frame ();
		cena.Tocar (false);
		// One frame with a finger resting on the button fires once: ammo goes from 30 to 29, with
		// one shot sound and the weapon's default animation.
		Assert.Equal (29, cena.hud.ammo);
		Assert.Equal (1, cena.tiro.audio.plays);
		Assert.Equal ("default", cena.armaUm.animation.playing);
		Assert.Equal (cena.tiro.ponto.position, Copias ("bala").Single ().transform.position);
		Assert.Single (Copias ("muzzelFlash"));
		// Neither a resting touch at (10, 10), off the button, nor a Began touch at its centre is
		// expected to fire, so ammo stays 29.
		Toque (TouchPhase.Stationary, 10, 10);
		Toque (TouchPhase.Began, 1164, 614);
		Assert.Equal (29, cena.hud.ammo);
		cena.hud.ammo = 1;
		cena.Tocar (true);
		Run (0.1f);
		Assert.Equal (0, cena.hud.ammo);
		Assert.False (cena.tiro.carregadaUm);
	}

	[Fact]
	public void WeaponsTwoAndThreeFireOnceSelectedAndDropWhenEmpty ()
	{
		TesteCena cena = new TesteCena ();
		Tiro tiro = cena.tiro;
		// Weapons two and three borrow weapon one's bullet and spawn point, so their shots have an
		// original and a place.
		tiro.balaDois = tiro.balaTres = tiro.bala;
		tiro.pontoDois = tiro.pontoTres = tiro.ponto;
		Component dois = Modelo (typeof (ArmaDoisOn)), tres = Modelo (typeof (ArmaTresOn));
		Frame ();
		Post ("ArmaUmEnabledOf");
		Frame ();
		Assert.False (cena.armaUm.renderer.enabled);
		Assert.False (cena.hud.ammoUm);
		Post ("ArmaDoisOn");
		Post ("ArmaDoisEnabledOn");
		Assert.True (dois.renderer.enabled);
		cena.Tocar (true);
		Frame ();
		Post ("EmptyDois");
		Frame ();
		Assert.Equal (new[] { 30, 299 }, new[] { cena.hud.ammo, cena.hud.ammoDoisM });
		Assert.Equal ("default", dois.animation.playing);
		Post ("ArmaTresOn");
		Frame ();
		Post ("EmptyTres");
		Frame ();
		Assert.Equal (249, cena.hud.ammoTresM);
		Assert.Equal ("default", tres.animation.playing);
		Post ("ArmaDoisEnabledOf");
		Assert.False (dois.renderer.enabled);
		Post ("ArmaUmEnabledOn");
		Assert.True (cena.armaUm.renderer.enabled);
		Assert.True (tiro.armaUm && tiro.carregadaUm);
	}

	// Job 10: fire button with reload
	[Theory]
	[InlineData (typeof (Tiro_Devices), typeof (HUD_L3), 1.5f)]
	[InlineData (typeof (Tiro_Devices1), typeof (HUD_L2), 0.7f)]
	public void ReloadingButtonFiresOnNewTouchesAndReloadsOnceAfterEmpty (Type tipo, Type hudTipo, float recarga)
	{
		dynamic hud = NovoHud (hudTipo);
		hud.ammo = 2;
		AudioSource somRecarga = TesteCena.Objeto<ReloadSong> ("ReloadSong").gameObject.AddComponent<AudioSource> ();
		dynamic arma = Objeto (tipo);
		GameObject botao = arma.gameObject;
		// The button covers x and y from 0 to 100, so (50, 50) lies on it and (150, 50) does not.
		botao.AddComponent<GUITexture> ().pixelInset = new Rect (0, 0, 100, 100);
		botao.AddComponent<AudioSource> ();
		arma.bullet = Engine.Prefab (new GameObject ("bullet"));
		arma.bulletSpawn = botao;
		arma.muzzelFlash = Engine.Prefab (new GameObject ("flash"));
		arma.pontoFlash = botao.transform;
		Frame ();
		// Of these three touches only the new one on the button fires: ammo goes from 2 to 1, with
		// one flash and one sound.
		Toque (TouchPhase.Began, 50, 50);
		Toque (TouchPhase.Stationary, 50, 50);
		Toque (TouchPhase.Began, 150, 50);
		Assert.Equal (1, hud.ammo);
		Assert.Single (Copias ("flash"));
		Assert.Equal (1, botao.GetComponent<AudioSource> ().plays);
		// The first of these fires the last round and the second finds the clip empty, so two
		// bullets in all.
		Toque (TouchPhase.Began, 50, 50);
		Toque (TouchPhase.Began, 50, 50);
		Assert.Equal (2, Copias ("bullet").Length);
		// Reload takes the row's time: 0.1 s before it, ammo is still 0 and the reload sound has
		// played once, and 0.2 s later ammo is 30.
		Run (recarga - 0.1f);
		Assert.Equal (0, hud.ammo);
		Assert.Equal (1, somRecarga.plays);
		Run (0.2f);
		Assert.Equal (30, hud.ammo);
		Toque (TouchPhase.Began, 50, 50);
		Assert.Equal (3, Copias ("bullet").Length);
	}

	// Job 11: raycast bullet
	[Fact]
	public void RaycastBulletPassesOtherThingsHitsTheZombieOnItsPathOrExpires ()
	{
		KillZumbie zumbie = Objeto (typeof (KillZumbie), "Zumbie", 40);
		Corpo (zumbie, 1);
		Objeto (typeof (Collider), "Untagged", 20).radius = 1;
		BalaScript prefab = Engine.Prefab (new GameObject ("bala")).AddComponent<BalaScript> ();
		prefab.decalHitWall = Engine.Prefab (new GameObject ("decal"));
		BalaScript certeira = UnityEngine.Object.Instantiate (prefab, Vector3.zero, Quaternion.identity);
		BalaScript perdida = UnityEngine.Object.Instantiate (prefab, Vector3.zero, Quaternion.LookRotation (new Vector3 (1, 0, 0)));
		Run (0.1f);
		Assert.Equal (-4, zumbie.vida);
		Assert.Same (zumbie.transform, Copias ("decal").Single ().transform.parent);
		Assert.False (certeira);
		// After 2.9 s in all, the missed bullet still exists; by 3.1 s it has expired.
		Run (2.8f);
		Assert.True (perdida);
		Run (0.2f);
		Assert.False (perdida);
	}

	// Job 12: moving bullets
	[Fact]
	public void BalasMoveForwardUntilTempoOrAZombie ()
	{
		Balas longe = Objeto (typeof (Balas));
		longe.tempo = 10;
		Balas atras = Objeto (typeof (Balas));
		atras.tempo = 10;
		atras.transform.rotation = Quaternion.LookRotation (new Vector3 (0, 0, -1));
		Balas perto = Objeto (typeof (Balas), "Untagged", 0, 5);
		Corpo (perto, 0.1f, true);
		Corpo (Objeto (typeof (KillZumbie), "Zumbie", 3, 5), 1);
		Run (0.1f);
		Assert.False (perto);
		// Moved 5 along z in 0.1 s, which is about 50 units a second.
		Assert.Equal (5, longe.transform.position.z, 2);
		Run (0.1f);
		Assert.False (longe);
		Assert.False (atras);
	}

	[Theory]
	[InlineData (typeof (Bullet_Devices), typeof (KillZumbie3))]
	[InlineData (typeof (Bullet_Devices1), typeof (KillZumbie))]
	public void DeviceBulletHurtsTheZombieItHitsOrExpires (Type tipo, Type saude)
	{
		dynamic zumbie = Objeto (saude, "Zumbie", 3);
		zumbie.vida = 20;
		Corpo (zumbie, 1);
		dynamic bala = Objeto (tipo);
		Corpo (bala, 0.1f);
		bala.sangueZumbie = Engine.Prefab (new GameObject ("sangue"));
		Component perdida = Objeto (tipo, "Untagged", 0, 10);
		dynamic naParede = Objeto (tipo, "Untagged", 0, -10);
		Corpo (naParede, 0.1f);
		naParede.sangueZumbie = bala.sangueZumbie;
		Objeto (typeof (Collider), "Untagged", 3, -10).radius = 1;
		// Health goes from 20 to 15, so one hit is expected to take 5.
		Run (0.1f);
		Assert.Equal (15, zumbie.vida);
		// Two blood copies are expected, and only the bullet with no sphere survives.
		Assert.Equal (2, Copias ("sangue").Length);
		Assert.False ((Component)bala);
		Assert.False ((Component)naParede);
		Assert.True (perdida);
		Run (1.1f);
		Assert.False (perdida);
	}

	// Job 13: zombie health
	[Theory]
	[InlineData (typeof (KillZumbie))]
	[InlineData (typeof (KillZumbie3))]
	public void ZombieAtNoHealthScoresOnceAndIsRemoved (Type tipo)
	{
		Hud hud = NovoHud (typeof (Hud));
		dynamic zumbie = Objeto (tipo);
		Frame ();
		Assert.Equal (0, hud.zumbie);
		// Several frames pass in 0.1 s, yet the kill count is expected to rise only to 1.
		zumbie.vida = 0;
		Run (0.1f);
		Assert.Equal (1, hud.zumbie);
		Assert.False ((Component)zumbie);
	}
}
