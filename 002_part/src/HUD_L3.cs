/*
 * Runs the HUD and round rules for the third arena. Notifications for shots, reloads, hits and
 * kills update the ammo, health, timer and kill counts, which OnGUI draws together with the
 * tutorial overlay, the pause screen and the active ammo counter. Update ends the round on timeout
 * or zero health, saves the kill count under MapaTres and loads the next scene. Empty
 * notifications, which start the firing scripts' reload, are posted both from Update and from the
 * three shot handlers, and the reload's Carregada notification refills ammo to 30.
 */
using System;
using Boo.Lang;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class HUD_L3 : MonoBehaviour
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
	public float ammoStartX = 1.21f;
	public int ammoY = 11;
	public Vector2 ammoSize = new Vector2(11.8f,23f);
	/// <summary>
	/// The bullet row starts at Screen.width/ammoStartX, each step is Screen.width/ammoSize.x +
	/// ammoSpacing, and y is Screen.height/ammoY.
	/// </summary>
	public int ammoSpacing = -76;
	public Texture2D playerSangue;
	public bool sangue;
	public bool tuts = true;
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
	/// Sets normal time speed, then registers this HUD for the notifications its handler methods
	/// are named after.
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
		// Posts Empty on every frame while ammo is zero or less, not only when a shot uses the
		// last round.
		if(ammo <= 0){
		     NotificationCenter.DefaultCenter().PostNotification(this,"Empty");
		}
		// Timer gets scheduled each frame and cancels itself after each decrement, so timer falls
		// about one per 1.5 seconds, and 10 lasts roughly 15 seconds.
		InvokeRepeating("Timer",1.5f,1.5f);
		// Timeout saves the kills under MapaTres. Thirty or more opens Level_SelectTres, and 29 or
		// fewer replays ArenaTres.
		if((timer > 0) == false){
			PlayerPrefs.SetInt("MapaTres",zumbie);
			if(zumbie >= 30){
			    Application.LoadLevel("Level_SelectTres");
			}
			if(zumbie <= 29){
			    Application.LoadLevel("ArenaTres");
			}
		}
		// Zero health saves the kills and always returns to Level_SelectTres.
		if(vida <= 0){
			PlayerPrefs.SetInt("MapaTres",zumbie);
		    Application.LoadLevel("Level_SelectTres");
		}
	}
	
	public virtual void  AmmoUmOf (){
		ammoUm = false;
	}
	
	public virtual void  OnGUI (){
		GUI.skin = pause;
		// The tutorial button uses the trinta style and disappears after its first click.
		if(tuts){if(GUI.Button(new Rect(Screen.width/6.5f,Screen.height/5,Screen.width/1.5f,Screen.height/1.5f),string.Empty,"trinta")){
			tuts = false;
		}}
		// The coroutine draws the blood overlay in this pass, because StartCoroutine runs it up to
		// its first yield.
		if(sangue){
		    StartCoroutine(SangueControle());
		}
		GUI.DrawTexture(new Rect(Screen.width/1.31f,Screen.height/55,Screen.width/4,Screen.height/5),infoGUI);
		// Draws one bullet per round. With a 1024-pixel-wide screen, the first is at about x 846
		// and each next one is about 10.8 pixels further.
		for(int ammoTexture = 1; ammoTexture <= ammo; ammoTexture++){
		    GUI.DrawTexture(new Rect(Screen.width/ammoStartX + (ammoTexture-1) * (Screen.width/ammoSize.x + ammoSpacing),Screen.height/ammoY,ammoSize.x,ammoSize.y),bala);
		}
		// Freezes time while paused. Resume, menu and restart each set timeScale back to 1.
		if(PauseBg == true){
		Time.timeScale = 0.0f;
		GUI.DrawTexture(new Rect(puseBG.texelSize.x,puseBG.texelSize.y,Screen.width,Screen.height),puseBG);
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
			PlayerPrefs.SetInt("MapaTres",zumbie);
			Time.timeScale = 1.0f;
			Application.LoadLevel("Menu");
		}
		if(GUI.Button(new Rect(Screen.width/4.3f, Screen.height/1.8f, Screen.width/17, Screen.height/8), string.Empty , "iniciar")) {
			Time.timeScale = 1.0f;
			Application.LoadLevel("ArenaTres");
		}
		}
		if(GUI.Button(new Rect(Screen.width/30,Screen.height/10,Screen.width/20,Screen.height/10),string.Empty,"pause")){
			PauseBg = true;
		}
		// Checked in order: ammoUm clears the other flags, and ammoDois wins over ammoTres.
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
	
	public virtual void  MenosBala (){
		ammo--;
		if(ammo <= 0){
			NotificationCenter.DefaultCenter().PostNotification(this,"Empty");
		}
	}
	
	public virtual void  Carregada (){
		ammo = 30;
	}
	
	/// <summary>
	/// Unlike the second arena, running out of the second or third ammo also posts plain Empty.
	/// </summary>
	public virtual void  MenosBalaDois (){
		ammoDoisM--;
		if(ammoDoisM <= 0){
			NotificationCenter.DefaultCenter().PostNotification(this,"Empty");
		}
	}
	
	public virtual void  MenosBalaTres (){
		ammoTresM--;
		if(ammoTresM <= 0){
			NotificationCenter.DefaultCenter().PostNotification(this,"Empty");
		}
	}
	
	/// <summary>
	/// Lowers timer by one and cancels pending Timer calls unless it has just hit exactly zero.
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
	/// Removes one health per hit and sets sangue so OnGUI shows the blood overlay.
	/// </summary>
	public virtual void  VidaMenos (){
		vida--;
		sangue = true;
	}
	
	/// <summary>
	/// Shows the overlay for one pass, then clears the flag after 0.1 seconds.
	/// </summary>
	public virtual IEnumerator  SangueControle (){
		GUI.DrawTexture(new Rect(playerSangue.texelSize.x,playerSangue.texelSize.y,Screen.width,Screen.height),playerSangue);
		yield return new WaitForSeconds (0.1f);
		sangue = false;
	}
}
