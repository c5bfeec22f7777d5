/*
 * Fires on touch input with a shorter reload. A touch that begins on this object's GUI texture
 * spawns a bullet and muzzle flash, plays the shot sound and posts MenosBala so the HUD takes one
 * round. An Empty notification clears armaUm and carregada. Carregando then posts CarregadaSon,
 * waits 0.7 seconds and posts Carregada so the HUD refills to 30, restoring both flags.
 */
using System;
using Boo.Lang;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Tiro_Devices1 : MonoBehaviour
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
		// Setting armaUm here on every loaded frame keeps the per-touch check below true until
		// Empty arrives.
		if(carregada == true){
		armaUm = true;
		for(int touch = 0; touch < Input.touchCount; ++touch){
			Touch finger = Input.GetTouch(touch);
			// Only touches in their Began phase fire, so holding a finger down yields a single
			// shot.
			if(armaUm == x && finger.phase == TouchPhase.Began && guiTexture.HitTest(finger.position)){
			touchCount++;
			Instantiate (bullet, bulletSpawn.transform.position, bulletSpawn.transform.rotation);
			NotificationCenter.DefaultCenter().PostNotification(this,"MenosBala");
			Instantiate(muzzelFlash,pontoFlash.position,pontoFlash.rotation);
			audio.Play();
			}
		}
		}
		// armaUm goes false only through Empty. The first frame it is false starts one Carregando
		// coroutine, and no other starts until it finishes the 0.7-second wait.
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
		yield return new WaitForSeconds (0.7f);
		NotificationCenter.DefaultCenter().PostNotification(this,"Carregada");
		armaUm = true;
		carregada = true;
		recarregando = false;
	}
}
