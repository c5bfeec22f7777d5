using UnityEngine;

[System.Serializable]
public class Balas : MonoBehaviour {
	public  int speed; 
	public int tempo; 
	
	public Balas () { 
		speed = 50; 
		tempo = 300; 
	} 
	
	public virtual void Update () { 
		transform.Translate(0, 0, speed * Time.deltaTime); 
		// Removed once it is tempo from the world origin in any direction, 300 by default.
		if (transform.position.magnitude >= tempo) { 
			Destroy(this.gameObject); 
		} 
	} 
	
	 
	public virtual void OnTriggerEnter (Collider other) { 
		// A bullet also disappears when it touches any Zumbie-tagged collider.
		if (other.gameObject.tag == "Zumbie") { 
			Destroy(this.gameObject); 
		} 
	} 
	
}
