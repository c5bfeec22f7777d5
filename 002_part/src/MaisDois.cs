/*
 * Spawns one copy of zumbie at this object's position and rotation for each MaisUm notification.
 */
using UnityEngine;

[System.Serializable]
public class MaisDois : MonoBehaviour {
	public Transform zumbie; 
	public Transform zumbieDois; 
	public Transform zumbieTres; 
	
	public virtual void Start () { 
		NotificationCenter.DefaultCenter().AddObserver(this, "MaisUm");
	} 
	
	public virtual void Update () { 
	} 
	
 
	public virtual void MaisUm () { 
		 
		Instantiate(zumbie, transform.position, transform.rotation);		 
		} 
	
}
