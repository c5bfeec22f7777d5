using UnityEngine;


[System.Serializable]
public class SangueAnglo : MonoBehaviour{

	
	// Use this for initialization
	public virtual void Start (){
	
		// x here is the tilt about the x axis in degrees: -300 tilts the blood 60 degrees.
		Vector3 rotation = transform.eulerAngles;
		rotation.x = -300;
		transform.eulerAngles = rotation;
	}
	
	// Update is called once per frame
	public virtual void Update (){
		
	}
	
	public virtual void Main (){
	}
}
