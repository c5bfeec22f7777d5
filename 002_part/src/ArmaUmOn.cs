/*
 * Tracks whether the first weapon is active and relays that state: the enable handler posts
 * ArmaUmOn and shows the model, while the disable handler only clears the flag and leaves the rest
 * to Update.
 */
using UnityEngine;

[System.Serializable]
public class ArmaUmOn : MonoBehaviour {
	public bool armaUmOn; 
	
	/// <summary>
	/// Starts active, so the first weapon is shown until ArmaUmEnabledOf arrives.
	/// </summary>
	public ArmaUmOn () { 
		armaUmOn = true; 
	} 
	
	public virtual void Start () { 
		NotificationCenter.DefaultCenter().AddObserver(this, "PlayAnimation"); 
		NotificationCenter.DefaultCenter().AddObserver(this, "ArmaUmEnabledOf"); 
		NotificationCenter.DefaultCenter().AddObserver(this, "ArmaUmEnabledOn"); 
	} 
	
	public virtual void Update () { 
		// While off, ArmaUmOf and AmmoUmOf are posted and the renderer hidden on every frame, not
		// just once.
		if (!armaUmOn) { 
			NotificationCenter.DefaultCenter().PostNotification(this, "ArmaUmOf"); 
			NotificationCenter.DefaultCenter().PostNotification(this, "AmmoUmOf"); 
			this.renderer.enabled = false; 
		} 
	} 
	 
 
	public virtual void ArmaUmEnabledOf () { 
		armaUmOn = false; 
	}
	
	
	public virtual void ArmaUmEnabledOn () { 
		armaUmOn = true; 
		NotificationCenter.DefaultCenter().PostNotification(this, "ArmaUmOn"); 
		this.renderer.enabled = true; 
	} 
	
 
	public virtual void PlayAnimation () { 
		this.animation.Play(); 
	} 
	
}
