/*
 * Shows the bg texture stretched across the whole screen, then loads the Atres scene after 1.8
 * seconds, unless a held left mouse button loads Menu first.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Adois : MonoBehaviour{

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
		Application.LoadLevel("Atres");
	}
	
	public virtual void Main (){
	}
}
