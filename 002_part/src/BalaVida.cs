/*
 * Removes its object half a second after it starts, with Start running as a coroutine.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BalaVida : MonoBehaviour {
	public virtual IEnumerator Start () { 
		yield return new WaitForSeconds (0.5f); 
		Destroy(this.gameObject); 
	} 
	
	public virtual void Update () { 
	} 
	
}
