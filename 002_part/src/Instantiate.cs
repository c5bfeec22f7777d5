/*
 * Spawns one copy of the zumbie prefab at local's position and rotation whenever timer reaches
 * zero, then resets timer to 10.
 */
using UnityEngine;

[System.Serializable]
public class Instantiate : MonoBehaviour
{
	public float timer = 10f;
	
	public GameObject zumbie;
	public Transform local;
	
	
	void Start ()
	{
	}
	
	void Update ()
	{
		InvokeRepeating ("ZUmbiesInst", 2.0f, 2.0f);
		if(timer <= 0)
		{
			Instantiate (zumbie, local.position, local.rotation);
			timer = 10f;
		}
	}
	void ZUmbiesInst ()
	{
		timer--;
		if(timer != 0)
			CancelInvoke("ZUmbiesInst");
	}
}
