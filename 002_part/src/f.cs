/*
 * Spawns a zumbie at this object each time pausa counts down from 10, with MaisUm doing the
 * counting.
 */
using UnityEngine;

[System.Serializable]
public class f : MonoBehaviour {
	public Transform zumbie; 
	public float pausa; 
	
	public f () { 
		pausa = 10; 
	} 
	
	public virtual void Start () {
	} 
	
 
	public virtual void Update () { 
		// Scheduled every frame. Each MaisUm call lowers pausa by one and cancels pending calls
		// unless it reaches exactly zero.
		InvokeRepeating("MaisUm", 2f, 2f); 
		
		if (pausa <= 0) { 
	Instantiate (zumbie, transform.position, transform.rotation); 
			pausa = 10; 
		} 
	} 
	
 
	public virtual void MaisUm () { 
		if((pausa -= 1)!=0) { 
			CancelInvoke("MaisUm"); 
		} 
	} 
	
}
