/*
 * Shows bg stretched over the full screen; a coroutine started in Start loads Creditos after 1.8
 * seconds, while holding the left mouse button loads Menu sooner.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Atres : MonoBehaviour{

	public Texture2D bg;
	
	public virtual void Start (){
	StartCoroutine(LoadGame());
	}

	public virtual void Update (){
		if(Input.GetMouseButton(0)){
	Application.LoadLevel("Menu");
	}
	
	}
	public virtual void OnGUI () {
GUI.DrawTexture(new Rect(bg.texelSize.x,bg.texelSize.y,Screen.width,Screen.height),bg,ScaleMode.StretchToFill);
}
	public virtual IEnumerator LoadGame (){
		yield return new WaitForSeconds(1.8f);
		Application.LoadLevel("Creditos");
	}
	
	public virtual void Main (){
	}
}
