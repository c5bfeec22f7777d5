/*
 * Holds a zombie's health, which bullets lower. Once it is zero or below, it posts PontoMais,
 * which adds a kill in Hud, and removes the object.
 */
using UnityEngine;

[System.Serializable]
public class KillZumbie : MonoBehaviour {
	public int vida; 
	
	public KillZumbie () { 
		vida = 1; 
	} 
	
	public virtual void Start () { 
	} 
	
 
	public virtual void Update () { 
		 	                      
		if (vida <= 0) { 
			NotificationCenter.DefaultCenter().PostNotification(this, "PontoMais"); 
			Destroy(this.gameObject);
		} 
	} 
	
}
