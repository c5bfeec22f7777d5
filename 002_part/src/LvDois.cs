/*
 * Level-select page for map two. Start reads the kill count saved under MapaDois, and OnGUI draws
 * the background, the navigation buttons and that count. Back goes to Level_Select, next goes to
 * Level_SelectTres, the map button goes to LD_MAPdois and bmenu goes to Menu.
 */
using UnityEngine;

[System.Serializable]
public class LvDois : MonoBehaviour
{
	public Texture2D bg;
	public GUISkin bts;
	public GUIStyle font;
	/// <summary>
	/// Holds the boxed int read in Start, which is printed after a leading space.
	/// </summary>
	public static object lastKill;

	
	
	void Start ()
	{
		// PlayerPrefs.GetInt returns 0 for a key never saved, so an unplayed map shows 0.
		lastKill = PlayerPrefs.GetInt ("MapaDois");
	}
	
	void Update ()
	{
		
	}
	
	void OnGUI ()
	{
		GUI.skin = bts;
		
		GUI.DrawTexture (new Rect (bg.texelSize.x, bg.texelSize.y, Screen.width, Screen.height), bg, ScaleMode.StretchToFill);
		if(GUI.Button (new Rect(Screen.width / 30, Screen.height / 1.3f, (Screen.width) / 6, (Screen.height) / 4), "", "back"))
			Application.LoadLevel ("Level_Select");
		if(GUI.Button (new Rect(Screen.width / 3.5f, Screen.height / 20, (Screen.width) / 2.2f, (Screen.height) / 1.2f), "", "map2"))
			Application.LoadLevel ("LD_MAPdois");
		if(GUI.Button (new Rect(Screen.width / 1.27f, Screen.height / 1.3f, (Screen.width) / 6, (Screen.height) / 4), "", "next"))
			Application.LoadLevel ("Level_SelectTres");
		if(GUI.Button (new Rect(Screen.width / 1.24f, Screen.height / 20, (Screen.width) / 5, (Screen.height) / 3), "", "kill"))
		{
			
		}
		if(GUI.Button (new Rect(Screen.width / 25, Screen.height / 20, (Screen.width) / 10, (Screen.height) / 5), "", "bmenu"))
			Application.LoadLevel ("Menu");
		GUI.Label (new Rect (Screen.width / 1.11f, Screen.height / 5, Screen.width, Screen.height)," "+ lastKill, font);
	}
}
