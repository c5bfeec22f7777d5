/*
 * Runs the level's HUD and rules. Notification handlers update counters for three weapons' ammo,
 * the countdown timer, kills and player health, and OnGUI draws them with the tutorial panel,
 * pause menu and hit flash. Update ends the level when time or health runs out, first saving the
 * kill count under the MapaUm key. The pause menu freezes time and can return to the first weapon
 * by posting ArmaUmEnabledOn along with the disable notifications for the other two.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Hud : MonoBehaviour {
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
/// <summary>
/// Bullet icons start at x = Screen.width / ammoStartX and move by Screen.width / ammoSize.x +
/// ammoSpacing for each icon.
/// </summary>
public Rect ammoCountRect = new Rect (25,25,50,25);public float ammoStartX = 1.21f;
	public int ammoY = 11;
	public  Vector2 ammoSize = new Vector2 (11.8f, 23); 
	public int ammoSpacing = -76;
	public Texture2D playerSangue;
	public bool sangue;
	public bool tuts =true;
// contador 
	public int ammo = 30;
	public int ammoDoisM = 300;
	public int ammoTresM = 250; 

	public float timer = 10;
	public int zumbie;
	public int vida = 100;
	public bool ammoUm = true;public bool completada; 
	public bool ammoDois;
	public bool ammoTres; 
	public bool PauseBg; 
	 
	public virtual void Start () { 
		Time.timeScale = 1; 
		NotificationCenter.DefaultCenter().AddObserver(this, "Carregada"); 
		NotificationCenter.DefaultCenter().AddObserver(this, "VidaMenos"); 
		NotificationCenter.DefaultCenter().AddObserver(this, "PontoMais"); 
		NotificationCenter.DefaultCenter().AddObserver(this, "MenosBala"); 
		NotificationCenter.DefaultCenter().AddObserver(this, "MenosBalaDois"); 
		NotificationCenter.DefaultCenter().AddObserver(this, "MenosBalaTres"); 
		NotificationCenter.DefaultCenter().AddObserver(this, "AmmoUmOf"); 
	} 
	 
 
	public virtual void Update () { 
		
		// Runs every frame, so a repeating Timer call is scheduled each frame, first firing after
		// 1.5 seconds.
		InvokeRepeating("Timer", 1.5f, 1.5f); 
			 
		 		
		// When time is up, 20 or more kills go to Level_Select and 19 or fewer reload testeCena;
		// between them the two tests cover every int.
		if (timer <= 0) { 
			PlayerPrefs.SetInt ("MapaUm", zumbie); 
		    if	(zumbie >= 20) { 
				Application.LoadLevel("Level_Select"); 
			} if	(zumbie <= 19) { 
				Application.LoadLevel("testeCena"); 
			} 
		} 
 
		// Health at zero or below also saves the kill count and returns to Level_Select.
		if (vida <= 0) {
			PlayerPrefs.SetInt ("MapaUm", zumbie); 
			Application.LoadLevel("Level_Select"); 
		} 
	} 
	
	public virtual void MissaoCompleta () { 
	} 
	
	public virtual void AmmoUmOf () { 
		ammoUm = false; 
	} 
	
 
	public virtual void OnGUI () { 
		GUI.skin = pause; 
		if (tuts) { 
		// The tutorial panel is a button, and one press hides it for the rest of the level.
		if(GUI.Button(new Rect(Screen.width/6.5f ,Screen.height/5 ,Screen.width/1.5f ,Screen.height/1.5f) , "", "vinte")) 
			tuts = false; 
		} 
		if (sangue) { 
			// Started on each GUI event while sangue is set. The flash is drawn within that event,
			// and sangue clears 0.1 s later.
			StartCoroutine(SangueControle());			 
		}
		 
		GUI.DrawTexture(new Rect(Screen.width/1.31f, Screen.height/55, Screen.width/4, Screen.height/5), infoGUI, ScaleMode.StretchToFill);
		for(var i = 1; i <= ammo; i++){
			// On a 1280x720 screen the icons start near x 1057.9 and move 1280/11.8 - 76 ≈ 32.5
			// each, so icon 3 sits near 1122.9. The y value is 720/11 = 65 by integer division.
			GUI.DrawTexture(new Rect((float)(Screen.width / ammoStartX)+(i - 1)*(float)((Screen.width / ammoSize.x) + ammoSpacing), (float)(Screen.height/ammoY), (float)ammoSize.x , (float)ammoSize.y), bala, ScaleMode.StretchToFill);
				} 
		
		if (PauseBg) {   
			// Freezes gameplay while the pause screen shows; the voltar, menu and iniciar buttons
			// set it back to 1.
			Time.timeScale = 0;
			GUI.DrawTexture(new Rect(puseBG.texelSize.x, puseBG.texelSize.y, Screen.width,Screen.height), puseBG, ScaleMode.StretchToFill);			
			if(GUI.Button(new Rect(Screen.width/2.3f ,Screen.height/4 ,Screen.width/6 ,Screen.height/4) , "", "armaum")) {				
				NotificationCenter.DefaultCenter().PostNotification(this, "ArmaUmEnabledOn");
				NotificationCenter.DefaultCenter().PostNotification(this,"ArmaDoisEnabledOf");
				NotificationCenter.DefaultCenter().PostNotification(this, "ArmaTresEnabledOf"); 
				NotificationCenter.DefaultCenter().PostNotification(this, "ArmaDoisOf"); 
				// Also resets the local ammo flags so that only the first weapon's ammo state is
				// active.
				ammoUm = true; 
				ammoTres = false; 
				ammoDois = false;
				}
			if(GUI.Button(new Rect(Screen.width/1.38f, Screen.height/1.8f, Screen.width/17, Screen.height/8), "" , "voltar")) {
				PauseBg = false;
				Time.timeScale = 1; 
			}
			if(GUI.Button(new Rect(Screen.width/2.1f, Screen.height/1.8f, Screen.width/17, Screen.height/8), "" , "menu")) {
				PauseBg = false;	
				PlayerPrefs.SetInt("MapaUm", zumbie); 
				Time.timeScale = 1; 
				Application.LoadLevel("Menu");
				}
			if(GUI.Button(new Rect(Screen.width/4.3f, Screen.height/1.8f, Screen.width/17, Screen.height/8), "" , "iniciar")) {				
					Time.timeScale = 1;
					Application.LoadLevel("testeCena");
				} 
				
		} 
		
		if (GUI.Button(new Rect((Screen.width/30), (Screen.height/10), (Screen.width/20), ((Screen.height/10))), "", "pause")) {
			PauseBg = true; 
		}
		 
		// These checks run in order, so ammoUm wins over the others and ammoDois over ammoTres.
		// Only the second and third weapons show a numeric count.
		if (ammoUm) {
			ammoDois = false; 
			ammoTres = false;
		} 
		
		if (ammoDois) {  
			GUI.Label(new Rect(Screen.width/1.4f,Screen.height/1.25f,Screen.width/5,Screen.height/5), "" + ammoDoisM, fonte); 
			ammoUm = false; 
			ammoTres = false; 
		}
		
		if (ammoTres) { 			 
			GUI.Label(new Rect (Screen.width/1.4f,Screen.height/1.25f,Screen.width/5,Screen.height/5), "" + ammoTresM, fonte);
			ammoUm = false;
			ammoDois = false; 
		}  
	
		GUI.Label (new Rect(Screen.width/1.1f,Screen.height/21 ,Screen.width/5,Screen.height/5), "" + timer, fonte);
		GUI.Label(new Rect(Screen.width/1.43f,Screen.height/150,Screen.width/5,Screen.height/5), "" + vida, fonteDois);
		GUI.Label(new Rect(Screen.width/1.1f,Screen.height/7.2f,Screen.width/5,Screen.height/5),"" + zumbie, fonte) ; 
			    
	}   
	 
 
	public virtual void MenosBala () { 
		ammo--; 
		// At zero or below, Empty is posted, and Tiro then stops the first weapon from firing.
		if (ammo <= 0 )
			NotificationCenter.DefaultCenter().PostNotification(this, "Empty");
	}
	
	public virtual void Carregada () { 
		// Refills the first weapon to its default of 30 rounds.
		ammo = 30; 
	}  

	public virtual void MenosBalaDois () { 
		ammoDoisM--;
		if (ammoDoisM <= 0)
			NotificationCenter.DefaultCenter().PostNotification(this, "EmptyDois");
	}
	
	public virtual void MenosBalaTres () { 
		ammoTresM--;
		if (ammoTresM <= 0)
			NotificationCenter.DefaultCenter().PostNotification(this, "EmptyTres");
	}
	
	public virtual void Timer () { 
		// Lowers timer by one and cancels pending Timer calls unless the result is exactly zero.
		if((timer -= 1)!=0) { 
			CancelInvoke("Timer"); 
		} 
	} 
	
	public virtual void PontoMais () { 
		zumbie++;
	}
	
	public virtual void VidaMenos () { 
		vida--;
		// Triggers the red hit flash drawn in OnGUI.
		sangue = true;
	}   
	
	public virtual IEnumerator SangueControle () { 
			// This part runs inside the OnGUI call that started the coroutine, so the texture is
			// drawn in that event.
			GUI.DrawTexture(new Rect(playerSangue.texelSize.x, playerSangue.texelSize.y, Screen.width,Screen.height), playerSangue, ScaleMode.StretchToFill);
			yield return new WaitForSeconds (0.1f);
			sangue = false; 
	} 
	
}
