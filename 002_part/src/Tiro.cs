/*
 * Turns touches on the fire button's GUITexture into shots for the selected one of three weapons.
 * armaUm, armaDois and armaTres select the weapon, and carregadaUm/Dois/Tres say whether it can
 * fire. Notification handlers set these flags, and Update clears the others for the active weapon.
 * Each shot posts notifications that play the weapon's animation and make Hud subtract ammo, then
 * spawns the bullet. Hud answers with Empty, EmptyDois or EmptyTres when that ammo runs out.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))] 
[System.Serializable]
public class Tiro : MonoBehaviour {
	public int touchCount;public int touchCountD; 
	public Transform bala;
	public Transform ponto;
	public GameObject muzzelFlash;
	public Transform pontoFlash;
	public Transform balaDois;
	public Transform pontoDois;
	public Transform balaTres;
	public Transform pontoTres;
	public bool carregadaUm; 
	public bool carregadaDois;
	public bool carregadaTres;
	
	public bool armaUm; 
	public bool armaDois;
	public bool armaTres;
	 
	 
	/// <summary>
	/// Starts with the first weapon selected and loaded.
	/// </summary>
	public Tiro () { 
		carregadaUm = true; 
		armaUm = true; 
	} 
	
 
	public virtual void Start () { 
		NotificationCenter.DefaultCenter().AddObserver(this, "ArmaUmOf"); 
		NotificationCenter.DefaultCenter().AddObserver(this, "ArmaUmOn"); 
		NotificationCenter.DefaultCenter().AddObserver(this, "Empty"); 
		NotificationCenter.DefaultCenter().AddObserver(this, "EmptyDois");
		NotificationCenter.DefaultCenter().AddObserver(this, "ArmaUm");
		NotificationCenter.DefaultCenter().AddObserver(this, "ArmaDois");
		NotificationCenter.DefaultCenter().AddObserver(this, "ArmaTres"); 
		NotificationCenter.DefaultCenter().AddObserver(this, "ArmaDoisOn"); 
		NotificationCenter.DefaultCenter().AddObserver(this, "EmptyTres"); 
		NotificationCenter.DefaultCenter().AddObserver(this, "ArmaTresOn"); 
	} 
	 
 
	public virtual void Update () {
		var bf = true;
		
		// Checked first, and it clears the other weapons' flags, so the first weapon takes
		// precedence whenever armaUm is set.
		if(armaUm) {
			armaDois = false;
			carregadaDois = false;
			armaTres = false;
			carregadaTres = false;
			 
			if (carregadaUm) {
				// Any stationary touch inside the button fires once per frame per touch, so
				// holding a finger still gives continuous fire.
				for(var i=0; i < Input.touchCount; i++) {
					Touch t = Input.GetTouch(i);
					if (armaUm == bf && t.phase == TouchPhase.Stationary && guiTexture.HitTest(t.position)) {
						touchCount++;
						// Tiro also observes ArmaUm, so this post sets armaUm again on itself.
						NotificationCenter.DefaultCenter().PostNotification(this, "ArmaUm"); 
						NotificationCenter.DefaultCenter().PostNotification(this, "PlayAnimation"); 
						NotificationCenter.DefaultCenter().PostNotification(this, "MenosBala"); 
						Instantiate(bala, ponto.position, ponto.rotation);
						Instantiate(muzzelFlash, pontoFlash.position, pontoFlash.rotation);
						audio.Play(); 
					}
				}
			}
		}
		  
	
		if(armaDois) {
			armaUm = false;
			carregadaUm = false;
			carregadaTres = false;
			// carregadaDois is forced true just before its test, so running out is handled by
			// EmptyDois clearing armaDois.
			carregadaDois = true;
			Debug.Log("Atvar arma 2");
			 
			if (carregadaDois) {
		
				Debug.Log("Atvar arma 2");
				for(var i=0; i < Input.touchCount; i++) {
					Touch t = Input.GetTouch(i);
					if (armaDois == bf && t.phase == TouchPhase.Stationary && guiTexture.HitTest(t.position)) {
						touchCount++;
						NotificationCenter.DefaultCenter().PostNotification(this, "PlayAnimationDois");
						NotificationCenter.DefaultCenter().PostNotification(this, "ArmaDois"); 
						NotificationCenter.DefaultCenter().PostNotification(this, "MenosBalaDois");
						Instantiate(balaDois, pontoDois.position, pontoDois.rotation);
						 
					}
				}
			}
		}
	  
		// If armaDois was also set, both weapons can fire this frame, and this block then clears
		// armaDois for later frames.
		if(armaTres) {
			armaUm = false;
			armaDois = false;
			carregadaUm = false;
			carregadaDois = false;
			carregadaTres = true;
			Debug.Log("Atvar arma 2");
			 
			if (carregadaTres) {
		
				Debug.Log("Atvar arma 2");
				for(var i=0; i < Input.touchCount; i++) {
					Touch t = Input.GetTouch(i);
					if (armaTres == bf && t.phase == TouchPhase.Stationary && guiTexture.HitTest(t.position)) {
						touchCount++;
						NotificationCenter.DefaultCenter().PostNotification(this, "PlayAnimationTres");
						NotificationCenter.DefaultCenter().PostNotification(this, "ArmaTres"); 
						NotificationCenter.DefaultCenter().PostNotification(this, "MenosBalaTres");
						Instantiate(balaTres, pontoTres.position, pontoTres.rotation);
						 
					}
				}
			}
		} 
	} 
	 
 
	public virtual void ArmaUm () { 
		armaUm = true;
	}
	
	public virtual void ArmaDois () { 
		armaDois = true;
	}
	
	public virtual void ArmaTres () { 
		armaTres = true;
	}
	
	public virtual void ArmaUmOf () { 
		armaUm = false;
	}
	
	public virtual void ArmaUmOn () { 
		// Only this handler and the constructor set carregadaUm back to true, which re-arms the
		// first weapon after Empty.
		armaUm = true; 
		carregadaUm = true;
	}
	
	public virtual void ArmaDoisOn () { 
		armaDois = true; 
		armaUm = false; 
		armaTres = false; 
		carregadaUm = false; 
	}
	
	public virtual void ArmaTresOn () { 
		armaDois = false; 
		armaUm = false; 
		armaTres = true; 
		carregadaUm = false; 
	}
	
	public virtual void Empty () { 
		// Leaves armaUm set, so weapon one stays selected but cannot fire.
		carregadaUm = false; 
	}
	
	public virtual void EmptyDois () { 
		// Deselects weapon two outright, because its loaded flag is forced on every frame.
		armaDois = false; 
	}
	
	
	public virtual void EmptyTres () { 
		armaTres = false; 
	} 
	
}
