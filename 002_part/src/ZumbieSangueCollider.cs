using UnityEngine;

/// <summary>
/// Empty behaviour; attaching it adds no logic to the object.
/// </summary>
[System.Serializable]
public class ZumbieSangueCollider : MonoBehaviour{

	
	// Use this for initialization
	public virtual void Start (){
	
	}
	
	// Update is called once per frame
	public virtual void Update (){
	
	}
	
	public virtual void Main (){
	}
}
