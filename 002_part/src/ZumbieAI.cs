/*
 * Switches a zombie between walk and attack animations. Touching the Player posts VidaMenos and
 * starts the attack, and half a second after the Player leaves, it walks again.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ZumbieAI : MonoBehaviour{

	public bool andar;
	public bool atacar;
	public bool morrer;
	
	public ZumbieAI() {
		andar = true;
	}
	// Use this for initialization
	public virtual void Start (){
	
	}
	
	// Update is called once per frame
	public virtual void Update (){
	
	
	if(andar) {
		animation.Play("walk");
	}
	if (atacar) {
		andar = false;
		animation.Play("ataqueDois");
		morrer = false;
		}
	else{
		// Any frame where atacar is false sets andar back, so walking resumes on the frame after
		// an attack ends.
		andar = true;
		}
	}
	
	public virtual void OnTriggerEnter ( Collider other ){
		if(other.gameObject.tag == "Player"){
			NotificationCenter.DefaultCenter().PostNotification(this, "VidaMenos");
			andar = false;
			atacar = true;
			
		}
	}
	
	public virtual IEnumerator OnTriggerExit (Collider other ){
		if(other.gameObject.tag == "Player"){
			yield return new WaitForSeconds(0.5f);
			andar = true;
			atacar = false;
		}
	}
	public virtual void Main (){
	}
}
