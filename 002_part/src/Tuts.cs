/*
 * Shows bg stretched over the full screen until the left mouse button is held, which loads Menu.
 * Nothing here leaves the scene on a timer.
 */
using UnityEngine;

[System.Serializable]
public class Tuts : MonoBehaviour{

	public Texture2D bg;
	public virtual void Start (){

	}

	public virtual void Update (){
		if(Input.GetMouseButton(0)){
	Application.LoadLevel("Menu");
	}
	
	}
	public virtual void OnGUI () {
GUI.DrawTexture(new Rect(bg.texelSize.x,bg.texelSize.y,Screen.width,Screen.height),bg,ScaleMode.StretchToFill);
}
	
	public virtual void Main (){
	}
}
