/*
 * Shows or hides the second weapon's model on notifications: the on and off handlers set
 * armaDoisOn and the renderer together, and PlayAnimationDois replays the attached animation.
 */
using UnityEngine;

[System.Serializable]
public class ArmaDoisOn : MonoBehaviour {
	public bool armaDoisOn; 
	
	
	public virtual void Start () { 
		NotificationCenter.DefaultCenter().AddObserver(this, "PlayAnimationDois"); 
		NotificationCenter.DefaultCenter().AddObserver(this, "ArmaDoisEnabledOf"); 
		NotificationCenter.DefaultCenter().AddObserver(this, "ArmaDoisEnabledOn"); 
	} 
	
	public virtual void Update () { 
		// While the flag is set, the renderer is switched back on every frame, so only the off
		// handler hides the model.
		if (armaDoisOn) { 
			this.renderer.enabled = true; 
		} 
	} 
	 
 
	public virtual void ArmaDoisEnabledOf () { 
		armaDoisOn = false; 
		this.renderer.enabled = false; 
	}
	
	
	public virtual void ArmaDoisEnabledOn () { 
		armaDoisOn = true; 
		this.renderer.enabled = true; 
	} 
	
 
	public virtual void PlayAnimationDois () { 
		this.animation.Play(); 
	} 
	
}
