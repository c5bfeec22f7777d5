/*
 * Level-select page for map four. Start reads the kill count that HUD_L4 saves under MapaQuatro,
 * and OnGUI draws it with the map button, which leads to LD_MAPquatro, and a menu button. This
 * page has no back or next buttons.
 */
using UnityEngine;

[System.Serializable]
public class LvQuatro : MonoBehaviour
{
	public Texture2D bg;
	public GUISkin bts;
	public GUIStyle font;
	public static object lastKill;
	
	void Start ()
	{
		// PlayerPrefs.GetInt gives 0 until a round of map four has saved a count.
		lastKill = PlayerPrefs.GetInt ("MapaQuatro");
	}
	
	void Update ()
	{
		
	}
	
	void OnGUI ()
	{
		GUI.skin = bts;
		
		GUI.DrawTexture (new Rect (bg.texelSize.x, bg.texelSize.y, Screen.width, Screen.height), bg, ScaleMode.StretchToFill);
		if(GUI.Button (new Rect(Screen.width / 3.5f, Screen.height / 20, (Screen.width) / 2.2f, (Screen.height) / 1.2f), "", "map4"))
			Application.LoadLevel ("LD_MAPquatro");
		if(GUI.Button (new Rect(Screen.width / 1.24f, Screen.height / 20, (Screen.width) / 5, (Screen.height) / 3), "", "kill"))
		{
			
		}
		if(GUI.Button (new Rect(Screen.width / 25, Screen.height / 20, (Screen.width) / 10, (Screen.height) / 5), "", "bmenu"))
			Application.LoadLevel ("Menu");
		GUI.Label (new Rect (Screen.width / 1.11f, Screen.height / 5, Screen.width, Screen.height)," "+ lastKill, font);
		
	}
}
