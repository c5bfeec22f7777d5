using UnityEngine;

[System.Serializable]
public class ZumbieIstantiate : MonoBehaviour{
	
	public Transform zumbie;
	public int delayIns = 6;
	public int autoDestroi = 80;
	// Use this for initialization
	public virtual void  Start (){
	
		// One zombie spawns at once, with this point's position and rotation.
		Instantiate(zumbie,transform.position, transform.rotation);

	}
	
	// Update is called once per frame
	public virtual void  Update (){
		InvokeRepeating("Soltar",1,1);
	 	InvokeRepeating("AutoDestroi",1,1);
	 	
	 	// When the counter reaches zero, another zombie spawns and the counter restarts at 6.
	 	if(delayIns <= 0){
	 		Instantiate(zumbie, transform.position, transform.rotation);
	 		delayIns = 6;
	 	}
	 	// The spawner stops for good once autoDestroi reaches zero.
	 	if(autoDestroi <= 0){//Autodestroi de tudo
	 		Destroy(gameObject);//Destroi esse objeto
	 	}
	}
	/// <summary>
	/// Each call lowers delayIns by one.
	/// </summary>
	public virtual void  Soltar (){
 	if((delayIns-=1) != 0)
	CancelInvoke("Soltar");
	}
	public virtual void  AutoDestroi (){
	if((autoDestroi-=1) != 0)
    CancelInvoke("AutoDestroi");
    }
	public virtual void Main (){
	}
}
