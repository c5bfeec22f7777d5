/*
 * Once bullets bring vida to zero or below, it posts PontoMais for the HUD kill count and destroys
 * itself.
 */
using System;
using Boo.Lang;
using UnityEngine;

[System.Serializable]
public class KillZumbie3 : MonoBehaviour
{
	public int vida = 1;
	
	
	
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
		if(vida <= 0){
			NotificationCenter.DefaultCenter().PostNotification(this,"PontoMais");
			Destroy(gameObject);
		}
	}
}
