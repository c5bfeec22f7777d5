using UnityEngine;


[System.Serializable]
public class SangueAnglo : MonoBehaviour{

	
	// Use this for initialization
	public virtual void Start (){
	
		// x here is a raw quaternion component, not an angle in degrees.
		Quaternion rotation = transform.rotation;
		rotation.x = -300;
		transform.rotation = rotation;
	}
	
	// Update is called once per frame
	public virtual void Update (){
		
	}
	
	public virtual void Main (){
	}
}
