using System;
using Boo.Lang;
using UnityEngine;

/// <summary>
/// Bullet that moves forward along its local Z axis, damages what it hits and removes itself on
/// contact or when its life runs out.
/// </summary>
[System.Serializable]
public class Bullet_Devices : MonoBehaviour
{
	public Vector3 instanciatePoint;
	public Quaternion instanciateRotation;
	public GameObject sangueZumbie;
	public float bulletSpeed = 50.0f;
	public float bulletLife = 1;
	public object bullets;
	public int dano = 5;
	
	
	
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
		// Update schedules BulletLife every frame, so bulletLife only changes in the frames where
		// an invoke actually fires.
		InvokeRepeating("BulletLife", 1.0f, 1.0f);
		transform.Translate (0,0,bulletSpeed * Time.deltaTime);
		if(bulletLife > 0 == false){
			Destroy(gameObject);
		}
	}
	
	public virtual void  BulletLife (){
		bulletLife = bulletLife - 1;
		if(bulletLife != 0){
		    CancelInvoke("BulletLife");
		}
	}
	
	/// <summary>
	/// The hit object loses dano when it carries a KillZumbie3 component; blood spawns and the
	/// bullet is destroyed whatever it hits.
	/// </summary>
	public virtual void  OnCollisionEnter ( Collision bullets ){
		if(bullets.transform.GetComponent(typeof(KillZumbie3)))
		((KillZumbie3)bullets.transform.GetComponent(typeof(KillZumbie3))).vida = ((KillZumbie3)bullets.transform.GetComponent(typeof(KillZumbie3))).vida - dano;
		Instantiate(sangueZumbie,transform.position,transform.rotation);
		Destroy(gameObject.gameObject);
	}
}
