using UnityEngine;

[System.Serializable]
public class FollowTransform : MonoBehaviour{

	
	public Transform targetTransform;
	public bool faceForward;
	
	Transform thisTransform;
	
	// Use this for initialization
	public virtual void Start (){
	
	// targetTransform must be set before the first Update runs.
	thisTransform = transform;
	}
	
	// Update is called once per frame
	public virtual void Update (){
	
	thisTransform.position = targetTransform.position;
	// Without faceForward only the position follows, and this object keeps its own rotation.
	if (faceForward)
		thisTransform.forward = targetTransform.forward;
	}
	
	public virtual void Main (){
	}
}
