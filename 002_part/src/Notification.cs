/*
 * Carries one notification: who posted it, its name and an optional payload, which the
 * two-argument constructor leaves null.
 */
using UnityEngine;

[System.Serializable]
public class Notification
{
	public object sender;
	public string name;
	public object data;
	
	// Construtors
	public Notification (object aSender, string aName)
	{
		sender = aSender;
		name = aName;
		data = null;
	}
	
	public Notification (object aSender, string aName, object aData)
	{
		sender = aSender;
		name = aName;
		data = aData;
	}
}
