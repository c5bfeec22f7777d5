/*
 * Plays this object's audio each time the reload coroutines post CarregadaSon as a reload begins.
 */
using System;
using Boo.Lang;
using UnityEngine;

[System.Serializable]
public class ReloadSong : MonoBehaviour
{
	
	public virtual void  Start (){
		NotificationCenter.DefaultCenter().AddObserver(this,"CarregadaSon");
	}
	
	public virtual void  Update (){
	}
	
	public virtual void  CarregadaSon (){
		audio.Play();
	}
}
