/*
 * Tests for the arena behaviours: zombies moving toward the player and fighting, spawners
 * releasing copies of a prefab, short-lived effects, followers, and the crosshair. Objects are
 * placed along x or z so that outcomes can be read back as positions, animation names, HUD values,
 * or whether an object still tests true.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ZumbiesTests : Jogo
{
	// Job 14: zombie and player
	[Fact]
	public void ZombieTurnsToThePlayerAndWalksToIt ()
	{
		GameObject player = new GameObject ("Player");
		player.tag = "Player";
		ZumbieIr zumbie = Objeto (typeof (ZumbieIr), "Zumbie", 0, 10);
		Run (2);
		Vector3 rumo = player.transform.position - zumbie.transform.position;
		// The zombie starts 10 units away, so after 2 s it must have closed at least 1 unit. A dot
		// product near 1 means it faces the player.
		Assert.InRange (rumo.magnitude, 0, 9);
		Assert.InRange (Vector3.Dot (zumbie.transform.forward, rumo.normalized), 0.99f, 1.01f);
	}

	[Fact]
	public void ZombieAndPlayerHurtOnContactAndTheZombieWalksAgainAfterThePlayerLeaves ()
	{
		Hud hud = NovoHud (typeof (Hud));
		Corpo (Objeto (typeof (PlayerAI), "Player"), 1, true);
		ZumbieAI zumbie = Objeto (typeof (ZumbieAI), "Zumbie", 3);
		// The player is at the origin with trigger radius 1 and the zombie is at z 3 with radius
		// 0.5, so they are 3 apart against a 1.5 contact distance and do not touch.
		Corpo (zumbie, 0.5f);
		Animation anim = zumbie.gameObject.AddComponent<Animation> ();
		Frame ();
		Assert.Equal ("walk", anim.playing);
		// At a distance of 1 they overlap. Six frames later the HUD health reads 98.
		zumbie.transform.position = new Vector3 (0, 0, 1);
		Run (0.1f);
		Assert.Equal (98, hud.vida);
		Assert.Equal ("ataqueDois", anim.playing);
		zumbie.transform.position = new Vector3 (0, 0, 3);
		// The attack animation outlasts the contact by at least 0.4 s, and walking resumes within
		// a further 0.2 s.
		Run (0.4f);
		Assert.Equal ("ataqueDois", anim.playing);
		Run (0.2f);
		Assert.Equal ("walk", anim.playing);
	}

	// Job 15: spawners
	[Fact]
	public void SpawnersReleaseZombiesAtTheirPoints ()
	{
		GameObject prefab = Engine.Prefab (new GameObject ("zumbie"));
		Instantiate instantiate = Objeto (typeof (Instantiate));
		instantiate.zumbie = prefab;
		instantiate.local = Objeto (typeof (Collider), "Untagged", 0, 1).transform;
		instantiate.timer = 1;
		f efe = Objeto (typeof (f), "Untagged", 0, 2);
		efe.zumbie = prefab.transform;
		efe.pausa = 1;
		ZumbieIstantiate soltar = Objeto (typeof (ZumbieIstantiate), "Untagged", 0, 3);
		soltar.zumbie = prefab.transform;
		soltar.autoDestroi = 8;
		MaisDois maisDois = Objeto (typeof (MaisDois), "Untagged", 0, 4);
		maisDois.zumbie = prefab.transform;
		// The spawners sit at x 1, 2, 3 and 4, so each copy's x shows which spawner released it.
		Frame ();
		Post ("MaisUm");
		// Right after the notification, only the spawners at x 3 and 4 have released a copy.
		Assert.Equal (new float[] { 3, 4 }, Lugares ());
		Run (2.1f);
		Assert.Equal (new float[] { 1, 2, 3, 4 }, Lugares ());
		Run (4.1f);
		// In this window the spawner at x 3 releases a second copy, and no other spawner adds one.
		Assert.Equal (new float[] { 1, 2, 3, 3, 4 }, Lugares ());
		Run (7);
		Assert.Equal (new float[] { 1, 2, 3, 3, 4 }, Lugares ());
		// After its autoDestroi time the x 3 spawner is gone and has added nothing more.
		Assert.False (soltar);
	}

	static float[] Lugares ()
	{
		// Sorting makes the check independent of spawn order, and repeated values show how many
		// copies came from one point.
		return Copias ("zumbie").Select (o => o.transform.position.x).OrderBy (x => x).ToArray ();
	}

	// Job 16: short-lived effects and followers
	[Fact]
	public void EffectsRemoveThemselvesAndFollowersFollow ()
	{
		Component bala = Objeto (typeof (BalaVida)), sangue = Objeto (typeof (SangueVida));
		SangueAnglo anglo = Objeto (typeof (SangueAnglo));
		Transform alvo = new GameObject ("alvo").transform;
		alvo.rotation = Quaternion.LookRotation (new Vector3 (1, 0, 0));
		FollowTransform segue = Objeto (typeof (FollowTransform));
		segue.targetTransform = alvo;
		segue.faceForward = true;
		Frame ();
		alvo.position = new Vector3 (1, 2, 3);
		Run (0.2f);
		Assert.False (sangue);
		Assert.True (bala);
		// A forward y of -0.866 means the object points 60 degrees below the horizontal.
		Assert.Equal (-0.866f, anglo.transform.forward.y, 3);
		Assert.Equal (alvo.position, segue.transform.position);
		Assert.InRange (Vector3.Dot (alvo.forward, segue.transform.forward), 0.999f, 1.001f);
		Run (0.4f);
		Assert.False (bala);
	}

	[Fact]
	public void CrosshairIsDrawnCentredAndFaintOnlyWhenSet ()
	{
		Screen.width = 1920;
		Screen.height = 1080;
		CameraPonto mira = Objeto (typeof (CameraPonto));
		Frame ();
		Assert.Empty (GUI.drawn);
		mira.m_ImageCrosshair = new Texture2D (64, 64);
		Frame ();
		var desenho = Assert.Single (GUI.drawn);
		// The 64 pixel texture is centred: (1920 - 64) / 2 = 928 and (1080 - 64) / 2 = 508. It is
		// drawn at alpha 0.8, and the GUI colour alpha is back to 1 afterwards.
		Assert.Equal (new[] { 928f, 508f, 0.8f, 1 }, new[] { desenho.rect.x, desenho.rect.y, desenho.alpha, GUI.color.a });
	}
}
