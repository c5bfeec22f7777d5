using UnityEngine;

/// <summary>
/// Empty behaviour; its methods do nothing each frame.
/// </summary>
[System.Serializable]
public class RotateCamera : MonoBehaviour{

	
	// Use this for initialization
	public virtual void Start (){
	
	}
	
	// Update is called once per frame
	public virtual void Update (){
	
	}
	
	public virtual void Main (){
	}
}
