/*
 * Builds the first arena's objects in the stub scene and wires them as the game's scripts expect:
 * a HUD given blank textures, a player tagged "Player" with a trigger sphere, the Tiro fire button
 * with its bullet, decal and muzzle-flash prefabs, the first weapon, and a zombie prefab handed to
 * a spawner. Build it before the first Engine.Frame, which gives every script then in the scene
 * its Awake and Start.
 */
using UnityEngine;

/// <summary>
/// The objects of the first map's arena, "testeCena", as the level holds them, with blank art.
/// </summary>
public class TesteCena
{
	public Hud hud;
	public GameObject player;
	public Tiro tiro;
	public ArmaUmOn armaUm;
	public GameObject zumbie;

	public TesteCena ()
	{
		hud = Objeto<Hud> ("HUD");
		hud.pause = new GUISkin ();
		hud.puseBG = Arte ();
		hud.infoGUI = Arte ();
		hud.bala = Arte ();
		hud.playerSangue = Arte ();

		player = new GameObject ("Player");
		player.tag = "Player";
		player.AddComponent<PlayerAI> ();
		player.AddComponent<CameraPonto> ().m_ImageCrosshair = Arte ();
		Collider corpo = player.AddComponent<Collider> ();
		// Radius 1 and a trigger: Engine.Contacts sends OnTriggerEnter once a zombie's default 0.5
		// sphere comes within 1.5 of the player's centre.
		corpo.radius = 1;
		corpo.isTrigger = true;

		Transform ponto = new GameObject ("ponto").transform;
		ponto.position = new Vector3 (0, 0, 1);
		// Without Engine.Prefab, the decal, bullet and flash originals would run their own scripts
		// and meet colliders in every frame.
		GameObject decal = Engine.Prefab (new GameObject ("decal"));
		BalaScript bala = Engine.Prefab (new GameObject ("bala")).AddComponent<BalaScript> ();
		bala.decalHitWall = decal;
		tiro = Objeto<Tiro> ("Tiro");
		tiro.gameObject.AddComponent<AudioSource> ();
		// The centre of this inset, (1164, 614), is where Tocar touches and where the tests' Toque
		// aims.
		tiro.guiTexture.pixelInset = new Rect (1100, 550, 128, 128);
		tiro.bala = bala.transform;
		tiro.ponto = ponto;
		tiro.pontoFlash = ponto;
		tiro.muzzelFlash = Engine.Prefab (new GameObject ("muzzelFlash"));
		tiro.muzzelFlash.AddComponent<BalaVida> ();

		armaUm = Objeto<ArmaUmOn> ("armaUm");
		armaUm.gameObject.AddComponent<Renderer> ();
		armaUm.gameObject.AddComponent<Animation> ();

		zumbie = Engine.Prefab (new GameObject ("zumbie"));
		zumbie.tag = "Zumbie";
		zumbie.AddComponent<KillZumbie> ();
		zumbie.AddComponent<ZumbieAI> ();
		zumbie.AddComponent<ZumbieIr> ();
		zumbie.AddComponent<Animation> ();
		zumbie.AddComponent<Collider> ();
		ZumbieIstantiate spawner = Objeto<ZumbieIstantiate> ("spawner");
		spawner.zumbie = zumbie.transform;
		spawner.transform.position = new Vector3 (0, 0, 10);
		spawner.transform.rotation = Quaternion.LookRotation (new Vector3 (0, 0, -1));
	}

	public static T Objeto<T> (string name) where T : Component
	{
		return new GameObject (name).AddComponent<T> ();
	}

	public static Texture2D Arte ()
	{
		return new Texture2D (64, 64);
	}

	// Holds a finger still on the fire button for this frame, or lifts it.
	public void Tocar (bool tocando)
	{
		Input.touches.Clear ();
		if (tocando)
			Input.touches.Add (new Touch { phase = TouchPhase.Stationary, position = tiro.guiTexture.pixelInset.center });
	}
}
