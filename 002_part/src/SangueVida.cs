using UnityEngine;
using System.Collections;

[System.Serializable]
public class SangueVida : MonoBehaviour{

	
	// Use this for initialization
	public virtual IEnumerator  Start (){
	// The blood effect lives one tenth of a second, then removes itself.
	yield return new WaitForSeconds(0.1f);
	
	Destroy(gameObject);
	}
	
	// Update is called once per frame
	public virtual void Update (){

	}
	
	public virtual void Main (){
	}	
}
