/*
 * Flies a bullet along local z at bulletSpeed and removes it once a repeating BulletLife call has
 * counted bulletLife down. On any collision it damages a KillZumbie target by dano, spawns
 * sangueZumbie and removes itself.
 */
using UnityEngine;

[System.Serializable]
public class Bullet_Devices1 : MonoBehaviour {

public Vector3 instanciatePoint; 
public Quaternion instanciateRotation; 

	public  GameObject sangueZumbie;
	public float bulletSpeed; 
	public float bulletLife;
	public  object bullets; 
	public int dano;
	
 
public Bullet_Devices1 () { 
		bulletSpeed = 50; 
		bulletLife = 1; 
		dano = 5; 
	}
	
	
public virtual void Start () { 
	} 
	
 
	public virtual void Update () {
		// Runs every frame, so a new repeating BulletLife call is scheduled each frame, first
		// firing one second later.
		InvokeRepeating("BulletLife", 1.0f, 1.0f); 
		transform.Translate(0, 0, bulletSpeed * Time.deltaTime); 		
		if (bulletLife <= 0) {
			GameObject.Destroy(this.gameObject); 
		}
	}   
	 
 
	public virtual void BulletLife () { 	         
		// Lowers bulletLife and cancels pending calls unless the result is exactly zero. With the
		// default of 1 the first call leaves 0, and the next Update destroys the bullet.
		if((bulletLife -= 1)!=0) { 			 
			CancelInvoke("BulletLife"); 			 
		} 
	} 
	
 
	/// <summary>
	/// Applies dano when the collided object carries KillZumbie, spawns blood at the bullet, and
	/// then removes the bullet.
	/// </summary>
	public virtual void OnCollisionEnter (Collision bullets) { 	
		// The if guards only the damage line, so blood and removal follow every collision.
		if (bullets.transform.GetComponent<KillZumbie>())
		bullets.transform.GetComponent<KillZumbie>().vida = bullets.transform.GetComponent<KillZumbie>().vida - dano;
		Instantiate(sangueZumbie, transform.position, transform.rotation);
		Destroy(this.gameObject);	
	} 
	
}
