using UnityEngine;


[System.Serializable]
public class PlayerAI : MonoBehaviour{

	
	// Use this for initialization
	public virtual void Start (){
	
	}
	
	// Update is called once per frame
	public virtual void Update (){
	
	}
	
	/// <summary>
	/// Posts VidaMenos each time a collider tagged exactly "Zumbie" enters this trigger.
	/// </summary>
	public virtual void OnTriggerEnter ( Collider other  ){
		if(other.gameObject.tag == "Zumbie"){
			NotificationCenter.DefaultCenter().PostNotification(this, "VidaMenos");
		}
	}
	
	public virtual void Main (){
	}
}
