/*
 * Shows or hides the third weapon's model on notifications: the on and off handlers set armaTresOn
 * and the renderer together, and PlayAnimationTres replays the attached animation.
 */
using UnityEngine;

[System.Serializable]
public class ArmaTresOn : MonoBehaviour {
	public bool armaTresOn; 
	
	
	public virtual void Start () { 
		NotificationCenter.DefaultCenter().AddObserver(this, "PlayAnimationTres"); 
		NotificationCenter.DefaultCenter().AddObserver(this, "ArmaTresEnabledOf"); 
		NotificationCenter.DefaultCenter().AddObserver(this, "ArmaTresEnabledOn"); 
	} 
	
	public virtual void Update () { 
		// While the flag is set, the renderer is switched back on every frame, so only the off
		// handler hides the model.
		if (armaTresOn) { 
			this.renderer.enabled = true; 
		} 
	} 
	 
 
	public virtual void ArmaTresEnabledOf () { 
		armaTresOn = false; 
		this.renderer.enabled = false; 
	}
	
	
	public virtual void ArmaTresEnabledOn () { 
		armaTresOn = true; 
		this.renderer.enabled = true; 
	} 
	
 
	public virtual void PlayAnimationTres () { 
		this.animation.Play(); 
	} 
	
}
