/*
 * Main menu drawn with a GUISkin. Play starts the tempo coroutine, quit exits the application, fb
 * opens an external web page, and set loads the Tuts scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Menu : MonoBehaviour
{
	public Texture2D bg;
	public GUISkin menu;
	
	void Start ()
	{
	
	}
	
	void Update ()
	{
		
	}
	
	void OnGUI ()
	{
		GUI.skin = menu;
		
		GUI.DrawTexture (new Rect (bg.texelSize.x, bg.texelSize.y, Screen.width, Screen.height), bg, ScaleMode.StretchToFill);
		if(GUI.Button (new Rect(Screen.width / 10, Screen.height / 1.2f, (Screen.width) / 12, (Screen.height) / 12), "", "play"))
			StartCoroutine(tempo());
		if(GUI.Button (new Rect(Screen.width / 4, Screen.height / 1.2f, (Screen.width) / 12, (Screen.height) / 12), "", "quit"))
			Application.Quit ();
		if(GUI.Button (new Rect(Screen.width / 1.2f, Screen.height / 1.4f, (Screen.width) / 5, (Screen.height) / 3), "", "fb"))
			Application.OpenURL ("https://fanpage.example/gamepage");
		if(GUI.Button (new Rect(Screen.width / 1.3f, Screen.height / 1.21f, (Screen.width) / 15, (Screen.height) / 8), "", "set"))
			Application.LoadLevel ("Tuts");
	}
	IEnumerator tempo()
	{
		audio.Play ();
		// The half-second delay lets the click sound start before the scene changes.
		// WaitForSeconds uses scaled time, which is why the HUD restores timeScale before loading
		// Menu.
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel ("Level_Select");
	}
}
