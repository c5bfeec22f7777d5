/*
 * Runs one arena's HUD and round rules. It keeps the ammo, health, timer and kill counts, changing
 * them when notifications arrive for shots, reloads, hits and kills, and draws those counts on
 * every GUI pass. Update ends the round when the timer or health runs out, saves the kill count
 * under MapaDois and loads the next scene. OnGUI also draws the tutorial overlay and the pause
 * screen, which freezes time, and picks which of the three ammo counters is shown. When ammo runs
 * out it posts Empty, which starts the firing scripts' reload, and that reload's Carregada
 * notification refills the ammo.
 */
using System;
using Boo.Lang;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class HUD_L2 : MonoBehaviour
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
	public Rect ammoCountRect = new Rect(25f,25f,50f,25f);
	/// <summary>
	/// Bullet row layout: x starts at Screen.width/ammoStartX, each later bullet moves by
	/// Screen.width/ammoSize.x + ammoSpacing, and y is Screen.height/ammoY.
	/// </summary>
	public float ammoStartX = 1.21f;
	public int ammoY = 11;
	public Vector2 ammoSize = new Vector2(11.8f,23f);
	public int ammoSpacing = -76;
	public Texture2D playerSangue;
	public bool sangue;
	public bool tuts = true;
	/// <summary>
	/// Starts at 200, but Carregada refills it only to 30.
	/// </summary>
	public int ammo = 200;
	public int ammoDoisM = 300;
	public int ammoTresM = 250;
	public float timer = 10;
	public int zumbie;
	public int vida = 100;
	public bool ammoUm = true;
	public bool ammoDois;
	public bool ammoTres;
	public bool PauseBg;
	
	
	
	/// <summary>
	/// Sets normal time speed, then registers for notifications whose names match the handler
	/// methods below.
	/// </summary>
	public virtual void  Start (){
		Time.timeScale = 1.0f;
		NotificationCenter.DefaultCenter().AddObserver(this,"Carregada");
		NotificationCenter.DefaultCenter().AddObserver(this,"VidaMenos");
		NotificationCenter.DefaultCenter().AddObserver(this,"PontoMais");
		NotificationCenter.DefaultCenter().AddObserver(this,"MenosBala");
		NotificationCenter.DefaultCenter().AddObserver(this,"MenosBalaDois");
		NotificationCenter.DefaultCenter().AddObserver(this,"MenosBalaTres");
		NotificationCenter.DefaultCenter().AddObserver(this,"AmmoUmOf");
	}
	
	public virtual void  Update (){
		// Schedules Timer on every frame. Timer cancels the pending calls after each decrement,
		// and later frames schedule it again, so timer drops by about one every 1.5 seconds. From
		// 10, the round lasts roughly 15 seconds.
		InvokeRepeating("Timer",1.5f,1.5f);
		// On timeout the kill count is saved. With 25 or more kills the game goes to
		// Level_SelectDois, and otherwise ArenaDois reloads, so 24 kills replays the arena.
		if((timer > 0) == false){
			PlayerPrefs.SetInt("MapaDois",zumbie);
			if(zumbie >= 25){
			    Application.LoadLevel("Level_SelectDois");
			}
			if(zumbie <= 24){
			    Application.LoadLevel("ArenaDois");
			}
		}
		// Running out of health saves the kills and leaves for the level select whatever the
		// count.
		if(vida <= 0){
			PlayerPrefs.SetInt("MapaDois",zumbie);
		    Application.LoadLevel("Level_SelectDois");
		}
	}
	
	public virtual void  AmmoUmOf (){
		ammoUm = false;
	}
	
	public virtual void  OnGUI (){
		GUI.skin = pause;
		// While tuts is set, a large button styled vintecinco covers most of the screen, and one
		// click dismisses it for the rest of the scene.
		if(tuts){if(GUI.Button(new Rect(Screen.width/6.5f,Screen.height/5,Screen.width/1.5f,Screen.height/1.5f),string.Empty,"vintecinco")){
			tuts = false;
		}}
		// StartCoroutine runs SangueControle up to its first yield inside this GUI pass, so the
		// blood overlay is drawn here.
		if(sangue){
		    StartCoroutine(SangueControle());
		}
		GUI.DrawTexture(new Rect(Screen.width/1.31f,Screen.height/55,Screen.width/4,Screen.height/5),infoGUI);
		// One texture per round. With a 1024-pixel-wide screen, bullet 1 sits at about x 846 and
		// each next bullet about 10.8 pixels further right.
		for(int ammoTexture = 1; ammoTexture <= ammo; ammoTexture++){
		    GUI.DrawTexture(new Rect(Screen.width/ammoStartX + (ammoTexture-1) * (Screen.width/ammoSize.x + ammoSpacing),Screen.height/ammoY,ammoSize.x,ammoSize.y),bala);
		}
		// Time stays frozen while the pause screen is up, and each button that leaves this screen
		// restores timeScale to 1.
		if(PauseBg == true){
		Time.timeScale = 0.0f;
		GUI.DrawTexture(new Rect(puseBG.texelSize.x,puseBG.texelSize.y,Screen.width,Screen.height),puseBG);
		// Switches back to weapon one by posting the enable and disable notifications and
		// resetting the ammo flags.
		if(GUI.Button(new Rect(Screen.width/2.3f, Screen.height/4, Screen.width/6, Screen.height/4), string.Empty , "armaum")) {
			NotificationCenter.DefaultCenter().PostNotification(this, "ArmaUmEnabledOn" );
			NotificationCenter.DefaultCenter().PostNotification(this, "ArmaDoisEnabledOf" );
			NotificationCenter.DefaultCenter().PostNotification(this, "ArmaTresEnabledOf" );
			NotificationCenter.DefaultCenter().PostNotification(this, "ArmaDoisOf" );
			ammoUm = true;
			ammoTres = false;
			ammoDois = false;
		}
		if(GUI.Button(new Rect(Screen.width/1.38f, Screen.height/1.8f, Screen.width/17, Screen.height/8), string.Empty , "voltar")) {
			PauseBg = false;
			Time.timeScale = 1.0f;
		}
		if(GUI.Button(new Rect(Screen.width/2.1f, Screen.height/1.8f, Screen.width/17, Screen.height/8), string.Empty , "menu")) {
			PauseBg = false;
			PlayerPrefs.SetInt("MapaDois",zumbie);
			Time.timeScale = 1.0f;
			Application.LoadLevel("Menu");
		}
		if(GUI.Button(new Rect(Screen.width/4.3f, Screen.height/1.8f, Screen.width/17, Screen.height/8), string.Empty , "iniciar")) {
			Time.timeScale = 1.0f;
			Application.LoadLevel("ArenaDois");
		}
		}
		if(GUI.Button(new Rect(Screen.width/30,Screen.height/10,Screen.width/20,Screen.height/10),string.Empty,"pause")){
			PauseBg = true;
		}
		// The order sets precedence: ammoUm clears the other two, and ammoDois is checked before
		// ammoTres.
		if(ammoUm == true){
			ammoDois = false;
			ammoTres = false;
		}
		if(ammoDois == true){
			GUI.Label (new Rect (Screen.width/1.4f,Screen.height/1.25f,Screen.width/5,Screen.height/5), string.Empty+ammoDoisM, fonte);
		ammoUm = false;
		ammoTres = false;
		}
		if(ammoTres == true){
			GUI.Label (new Rect (Screen.width/1.4f,Screen.height/1.25f,Screen.width/5,Screen.height/5), string.Empty+ammoTresM, fonte);
		ammoUm = false;
		ammoDois = false;
		}
		GUI.Label (new Rect (Screen.width/1.1f,Screen.height/21,Screen.width/5,Screen.height/5), string.Empty+timer, fonte);
		GUI.Label (new Rect (Screen.width/1.43f,Screen.height/150,Screen.width/5,Screen.height/5), string.Empty+vida, fonteDois);
		GUI.Label (new Rect (Screen.width/1.1f,Screen.height/7.2f,Screen.width/5,Screen.height/5), string.Empty+zumbie, fonte);
	}
	
	/// <summary>
	/// Posts Empty when a shot leaves zero or fewer rounds, which starts the firing scripts'
	/// reload.
	/// </summary>
	public virtual void  MenosBala (){
		ammo--;
		if(ammo <= 0){
			NotificationCenter.DefaultCenter().PostNotification(this,"Empty");
		}
	}
	
	public virtual void  Carregada (){
		ammo = 30;
	}
	
	public virtual void  MenosBalaDois (){
		ammoDoisM--;
		if(ammoDoisM <= 0){
			NotificationCenter.DefaultCenter().PostNotification(this,"EmptyDois");
		}
	}
	
	public virtual void  MenosBalaTres (){
		ammoTresM--;
		if(ammoTresM <= 0){
			NotificationCenter.DefaultCenter().PostNotification(this,"EmptyTres");
		}
	}
	
	/// <summary>
	/// Subtracts one, then cancels every pending Timer call unless timer has just reached exactly
	/// zero.
	/// </summary>
	public virtual void  Timer (){
		timer = timer - 1;
		if(timer != 0){
		    CancelInvoke("Timer");
		}
	}
	
	public virtual void  PontoMais (){
		zumbie++;
	}
	
	/// <summary>
	/// Each hit costs one health and flags the blood overlay for OnGUI.
	/// </summary>
	public virtual void  VidaMenos (){
		vida--;
		sangue = true;
	}
	
	/// <summary>
	/// Draws the overlay once, then clears sangue after 0.1 seconds of game time.
	/// </summary>
	public virtual IEnumerator  SangueControle (){
		GUI.DrawTexture(new Rect(playerSangue.texelSize.x,playerSangue.texelSize.y,Screen.width,Screen.height),playerSangue);
		yield return new WaitForSeconds (0.1f);
		sangue = false;
	}
}
