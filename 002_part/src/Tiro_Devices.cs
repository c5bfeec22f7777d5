/*
 * Fires weapon one on touch input. Each touch that begins on this object's GUI texture spawns a
 * bullet and muzzle flash, plays the shot sound and posts MenosBala so the HUD removes a round.
 * When the HUD posts Empty, firing stops, and Carregando posts CarregadaSon for the reload sound,
 * waits 1.5 seconds, then posts Carregada so the HUD refills to 30.
 */
using System;
using Boo.Lang;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Tiro_Devices : MonoBehaviour
{
	public int touchCount;
	public bool armaUm;
	public bool carregada = true;
	public float fireSpeed = 15.0f;
	public float WaitTilNextFire = 30;
	public GameObject bullet;
	public GameObject bulletSpawn;
	public GameObject muzzelFlash;
	public Transform pontoFlash;
	bool recarregando;
	
	
	
	public virtual void  Start (){
		NotificationCenter.DefaultCenter().AddObserver(this,"Empty");
	}
	
	public virtual void  Update (){
		bool x = true;
		// While carregada holds, armaUm is forced true, so only Empty, which clears both, can stop
		// firing.
		if(carregada == true){
		armaUm = true;
		for(int touch = 0; touch < Input.touchCount; ++touch){
			Touch finger = Input.GetTouch(touch);
			if(armaUm == x && finger.phase == TouchPhase.Began && guiTexture.HitTest(finger.position)){
			touchCount++;
			Instantiate (bullet, bulletSpawn.transform.position, bulletSpawn.transform.rotation);
			NotificationCenter.DefaultCenter().PostNotification(this,"MenosBala");
			Instantiate(muzzelFlash,pontoFlash.position,pontoFlash.rotation);
			audio.Play();
			}
		}
		}
		// While armaUm is false, one reload coroutine starts; no other starts until it completes.
		if(armaUm == false && !recarregando){
		StartCoroutine(Carregando());
		}
	}
	
	public virtual void  Empty (){
		armaUm = false;
		carregada = false;
	}
	
	public virtual IEnumerator  Carregando (){
		recarregando = true;
		NotificationCenter.DefaultCenter().PostNotification(this,"CarregadaSon");
		yield return new WaitForSeconds (1.5f);
		NotificationCenter.DefaultCenter().PostNotification(this,"Carregada");
		armaUm = true;
		carregada = true;
		recarregando = false;
	}
}
