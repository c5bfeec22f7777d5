/*
 * Runs the fourth arena's HUD and round flow. Start subscribes to named notifications whose names
 * match the handler methods below, and those handlers change the counters for ammo, health and
 * kills. Update ends the round when the timer or health runs out, and saves kills to PlayerPrefs
 * under MapaQuatro, which LvQuatro reads back. OnGUI redraws everything from these fields on every
 * GUI pass, keeps the three weapon flags exclusive and drives the pause panel.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]			
public class HUD_L4 : MonoBehaviour
{
	public Texture2D ammoIm;
	public Texture2D timerIm;
	public Texture2D zumbieIm;
	public Texture2D vidaIm;
	public GUISkin pause;
	public GUIStyle fonte;
	public GUIStyle fonteDois;
	public Texture2D puseBG;
	public Texture2D infoGUI;
	
	public Texture bala;
	public Rect ammoCountRect = new Rect (25f, 25f, 50f, 25f);
	public float ammoStartX = 1.21f;
	public int ammoY = 11;
	public Vector2 ammoSize = new Vector2 (11.8f, 23f);
	/// <summary>
	/// Bullet icons are laid out from these fields. x starts at Screen.width / ammoStartX, and each
	/// icon steps by Screen.width / ammoSize.x + ammoSpacing, so on a 1180-pixel-wide screen the
	/// step is 100 - 76 = 24 pixels.
	/// </summary>
	public int ammoSpacing = -76;
	
	public Texture2D playerSangue;
	public bool sangue;
	
	public bool tuts = true;
	
	public int ammo = 200;
	public int ammoDoisM = 300;
	public int ammoTresM = 250;
	public float timer = 10f;
	public int zumbie = 0;
	public int vida = 100;
	
	public bool ammoUm = true;
	public bool ammoDois;
	public bool ammoTres;
	public bool PauseBg;
	
	
	
	
	
	
	
	
	void Start ()
	{
		// timeScale is global and outlives scene loads, so a scene entered while paused would
		// otherwise stay frozen.
		Time.timeScale = 1;
		NotificationCenter.DefaultCenter().AddObserver(this, "Carregada");
		NotificationCenter.DefaultCenter().AddObserver(this, "VidaMenos");
		NotificationCenter.DefaultCenter().AddObserver(this, "PontoMais");
		NotificationCenter.DefaultCenter().AddObserver(this, "MenosBala");
		NotificationCenter.DefaultCenter().AddObserver(this, "MenosBalaDois");
		NotificationCenter.DefaultCenter().AddObserver(this, "MenosBalaTres");
		NotificationCenter.DefaultCenter().AddObserver(this, "AmmoUmOf");
	}
	
	void Update ()
	{
		InvokeRepeating ("Timer", 1.5f, 1.5f);
		
		
		if(timer <= 0)
		{
			if(zumbie >= zumbie)
				PlayerPrefs.SetInt ("MapaQuatro", zumbie);
			PlayerPrefs.SetInt ("MapaQuatro", zumbie);
			// With 35 or more kills the player returns to level select; with 34 or fewer the arena
			// reloads. For example, 20 kills replays ArenaQuatro.
			if(zumbie >= 35)
				Application.LoadLevel ("Level_SelectQuatro");
			if(zumbie <= 34)
				Application.LoadLevel ("ArenaQuatro");
		}
		// Running out of health saves kills and leaves for level select, whatever the count.
		if(vida <= 0)
		{
			if(zumbie >= zumbie)
				PlayerPrefs.SetInt ("MapaQuatro", zumbie);
			PlayerPrefs.SetInt ("MapaQuatro", zumbie);
			Application.LoadLevel ("Level_SelectQuatro");
		}
	}
	
	void AmmoUmOf ()
	{
		ammoUm = false;
	}
	
	void OnGUI ()
	{
		GUI.skin = pause;
		if(tuts == true)
		{
			if(GUI.Button (new Rect(Screen.width / 6.5f, Screen.height / 5, (Screen.width) / 1.5f, (Screen.height) / 1.5f), "", "trintacinco"))
			{
				tuts = false;
			}
		}
		
		if(sangue == true)
		{
			StartCoroutine(SangueControle());
		}
		
		// info disp
		GUI.DrawTexture (new Rect (Screen.width / 1.31f, Screen.height / 55, (Screen.width) / 4, (Screen.height) / 5), infoGUI, ScaleMode.StretchToFill);
		// bala
		for (int i=1; i<=ammo; i++)
			GUI.DrawTexture (new Rect (Screen.width / ammoStartX + (i - 1) * (Screen.width / ammoSize.x + ammoSpacing),	Screen.height / ammoY, ammoSize.x, ammoSize.y), bala, ScaleMode.StretchToFill);
		
		
		//pause e HUD
		if(PauseBg == true)
		{
			// Scaled time stops while paused. Each exit button below sets timeScale back to 1
			// before leaving the panel.
			Time.timeScale = 0;
			GUI.DrawTexture (new Rect (puseBG.texelSize.x, puseBG.texelSize.y, Screen.width, Screen.height), puseBG, ScaleMode.StretchToFill);
			// Selecting weapon one posts the notifications that switch weapons elsewhere and sets
			// the local flags to match.
			if(GUI.Button (new Rect(Screen.width / 2.3f, Screen.height / 4, (Screen.width) / 6, (Screen.height) / 4), "", "armaum"))
			{
				NotificationCenter.DefaultCenter().PostNotification(this, "ArmaUmEnabledOn");	
				NotificationCenter.DefaultCenter().PostNotification(this, "ArmaDoisEnabledOf");	
				NotificationCenter.DefaultCenter().PostNotification(this, "ArmaTresEnabledOf");	
				NotificationCenter.DefaultCenter().PostNotification(this, "ArmaDoisOf");	
				this.ammoUm = true;
				this.ammoTres = false;
				this.ammoDois = false;
			}
			if(GUI.Button (new Rect(Screen.width / 1.38f, Screen.height / 1.8f, (Screen.width) / 17, (Screen.height) / 8), "", "voltar"))
			{
				PauseBg = false;
				Time.timeScale = 1;
			}
			if(GUI.Button (new Rect(Screen.width / 2.1f, Screen.height / 1.8f, (Screen.width) / 17, (Screen.height) / 8), "", "menu"))
			{
				PauseBg = false;
				PlayerPrefs.SetInt("MapaQuatro", zumbie);	
				Time.timeScale = 1;
				Application.LoadLevel ("Menu");
				
			}
			if(GUI.Button (new Rect(Screen.width / 4.3f, Screen.height / 1.8f, (Screen.width) / 17, (Screen.height) / 8), "", "iniciar"))
			{
				Time.timeScale = 1;
				Application.LoadLevel ("ArenaQuatro");
			}
		}
		
		
		if(GUI.Button (new Rect(Screen.width / 30, Screen.height / 10, (Screen.width) / 20, (Screen.height) / 10), "", "pause"))
			PauseBg = true;
		
		// The checks run in this order, so when several flags are set, ammoUm wins over both and
		// ammoDois wins over ammoTres. Weapon one shows bullet icons, while weapons two and three
		// show a number in the same spot.
		if(ammoUm)
		{
			this.ammoDois = false;
			this.ammoTres = false;
		}
		
		if(ammoDois)
		{
			GUI.Label (new Rect (Screen.width / 1.4f, Screen.height / 1.25f, (Screen.width) / 5, (Screen.height) / 5), ""+ammoDoisM, fonte);
			this.ammoUm = false;
			this.ammoTres = false;
		}
		
		if(ammoTres)
		{
			GUI.Label (new Rect (Screen.width / 1.4f, Screen.height / 1.25f, (Screen.width) / 5, (Screen.height) / 5), ""+ammoTresM, fonte);
			this.ammoUm = false;
			this.ammoDois = false;
		}
		
		//timer
		GUI.Label (new Rect (Screen.width / 1.1f, Screen.height / 21, (Screen.width) / 5, (Screen.height) / 5), ""+timer, fonte);
		//vida
		GUI.Label (new Rect (Screen.width / 1.43f, Screen.height / 150, (Screen.width) / 5, (Screen.height) / 5), ""+vida, fonteDois);
		//pontos
		GUI.Label (new Rect (Screen.width / 1.1f, Screen.height / 7.2f, (Screen.width) / 5, (Screen.height) / 5),""+ zumbie, fonte);
		
		

	}
	
	void MenosBala ()
	{
		ammo = ammo - 1;
		// Empty is posted once ammo reaches zero, and again on every later shot until Carregada
		// refills it.
		if(ammo <= 0)
			NotificationCenter.DefaultCenter().PostNotification(this, "Empty");	
	}
	void Carregada ()
	{
		// A reload sets the count to 30 regardless of what was left, so the starting 200 is shown
		// only before the first reload.
		ammo = 30;
	}
	
	void MenosBalaDois ()
	{
		ammoDoisM = ammoDoisM - 1;
		if(ammoDoisM <= 0)
			NotificationCenter.DefaultCenter().PostNotification(this, "EmptyDois");	
	}
	
	void MenosBalaTres ()
	{
		ammoTresM = ammoTresM - 1;
		if(ammoTresM <= 0)
			NotificationCenter.DefaultCenter().PostNotification(this, "EmptyTres");	
	}
	
	void Timer ()
	{
		timer--;
		if(timer != 0)
			CancelInvoke("Timer");
	}
	void PontoMais ()
	{
		zumbie++;
	}
	void VidaMenos ()
	{
		// Each hit costs one point of health and raises sangue, which OnGUI turns into the blood
		// overlay.
		vida = vida - 1;
		sangue = true;
	}
	IEnumerator SangueControle()
	{
		GUI.DrawTexture (new Rect (playerSangue.texelSize.x, playerSangue.texelSize.y, Screen.width, Screen.height), playerSangue, ScaleMode.StretchToFill);
		yield return new WaitForSeconds(0.1f);
		sangue = false;
	}
}
