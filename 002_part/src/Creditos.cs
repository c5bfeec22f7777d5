/*
 * Shows bg over the full screen and returns to Menu after 2.5 seconds or as soon as the left mouse
 * button is held. Both paths lead to Menu, so the click only skips the wait.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Creditos : MonoBehaviour{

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
		yield return new WaitForSeconds(2.5f);
		Application.LoadLevel("Menu");
	}
	
	public virtual void Main (){
	}
}
