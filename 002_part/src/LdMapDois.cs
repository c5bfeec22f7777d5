/*
 * Loading screen for map two. Start immediately requests the ArenaDois scene, and OnGUI draws a
 * stretched background with a LOADING label until the switch.
 */
using UnityEngine;

[System.Serializable]
public class LdMapDois : MonoBehaviour
{
	public Texture2D bg;
	public GUIStyle font;
	
	void Start ()
	{
		LoadGame ();
		
	}
	
	void Update ()
	{
	
	}
	
	void OnGUI ()
	{
		GUI.DrawTexture (new Rect (bg.texelSize.x, bg.texelSize.y, Screen.width, Screen.height), bg, ScaleMode.StretchToFill);
		GUI.Label (new Rect (Screen.width / 1.28f, Screen.height / 1.15f, Screen.width, Screen.height), " LOADING... ", font);

	}
	
	void LoadGame ()
	{
		Application.LoadLevel ("ArenaDois");
	}
}
