using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class NotificationCenter
{
	private static NotificationCenter defaultCenter;
	// Observers of each message name
	private Dictionary<string, List<Component>> notifications = new Dictionary<string, List<Component>> ();
	
	// One center shared by every script
	public static NotificationCenter DefaultCenter ()
	{
		if (defaultCenter == null)
			defaultCenter = new NotificationCenter ();
		return defaultCenter;
	}
	
	public void AddObserver (Component observer, string name)
	{
		if (!notifications.ContainsKey (name))
			notifications[name] = new List<Component> ();
		notifications[name].Add (observer);
	}
	
	/// <summary>
	/// Calls the method named like the message on each live observer; observers destroyed with a
	/// level already left are dropped.
	/// </summary>
	public void PostNotification (object aSender, string aName)
	{
		Notification aNotification = new Notification (aSender, aName);
		if (!notifications.ContainsKey (aName))
			return;
		notifications[aName].RemoveAll (observer => !observer);
		foreach (Component observer in notifications[aName].ToArray ())
			observer.SendMessage (aNotification.name, aNotification);
	}
}
