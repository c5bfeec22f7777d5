/*
 * Moves a falling bullet by hand each frame and casts a ray over that frame's travel to find what
 * it would pass through. Awake spreads the heading. Update faces the current velocity and keeps
 * the nearest hit tagged Zumbie. For that hit it subtracts dano from KillZumbie.vida, parents a
 * decal to the target and removes the bullet. Otherwise the bullet advances, drops under
 * bulletGravity and expires when lifeTime runs out.
 */
using UnityEngine; 

[System.Serializable]
public class BalaScript : MonoBehaviour {
	
	public  float  speed  =  500; 
	public  float  randomAngle; 
	public  float  lifeTime  =  3; 
	public  float  bulletGravity  =  9; 	
	public  GameObject  decalHitWall;  	
	public  float  floutInFrontOfWall  =  0.00001f; 
	public  float  dano  =  5;
	[HideInInspector]
	public  Vector3 moveDirection;
	[HideInInspector]
	public  float shortTestSoFar;
	[HideInInspector]
	public  Vector3  instanciatePoint; 
	[HideInInspector]
	public  Quaternion  instanciateRotation; 
	[HideInInspector]
	public  bool  foundHit  =  false; 
	[HideInInspector]
	public  Transform  parentToAdd;
	
	public virtual void Awake () { 
		// Tilts about x by a random amount within plus or minus randomAngle and rolls 0–360
		// degrees about z. For example, randomAngle 2 with Random.value 0.75 gives 0.75*4-2 = 1
		// degree.
		transform.Rotate (Random.value * 2 * randomAngle - randomAngle, 0, Random.value * 360); 
		moveDirection = transform.forward * speed;  
		shortTestSoFar = Mathf.Infinity;  	
		foundHit = false; 
	} 
	
 
	public virtual void Update () {
		// Facing the velocity keeps transform.forward, which the ray uses, in line with the
		// curving path.
		transform.rotation = Quaternion.LookRotation (moveDirection); 
		
		// All hits - random order 
		RaycastHit[] hits =  null ; 	
		// The ray length uses the launch speed, not the current velocity: 500 * 0.02 s = 10 units.
		hits = Physics.RaycastAll (transform.position , transform.forward , speed * Time.deltaTime); 	

		foreach (RaycastHit hit in hits) {			
			if (hit.transform.tag == "Zumbie") {
				// RaycastAll returns hits in no order, so only the nearest hit is kept; it takes the
				// damage below.
				if (Vector3.Distance (transform.position, hit.point) >= shortTestSoFar) {					
					continue; 				
				} 				
				// Places the decal just off the surface along the normal, plus a small random
				// extra offset.
				instanciatePoint = hit.point + hit.normal * (floutInFrontOfWall + Random.Range (0, 0.01f)); 				
				instanciateRotation = Quaternion.LookRotation(hit.normal); 				
				parentToAdd = hit.transform; 				
				shortTestSoFar = Vector3.Distance (transform.position, hit.point); 				
				foundHit = true; 			
			} 		
		} 	
		
		if (foundHit) { 		
			if (parentToAdd) {				
				// The target needs a KillZumbie component. The float result is cast to int, so
				// vida 1 with dano 5 gives -4.
				parentToAdd.GetComponent<KillZumbie>().vida = (int)(parentToAdd.GetComponent<KillZumbie>().vida - dano); 				
				var decalHitWallObject = (GameObject)Instantiate(decalHitWall, instanciatePoint, instanciateRotation); 				
				decalHitWallObject.transform.parent = parentToAdd; 
				Destroy(this.gameObject);
			} 			
		} 
				transform.position = transform.position + moveDirection * Time.deltaTime; 				
				moveDirection.y -= bulletGravity * Time.deltaTime; 			
			// Counts seconds down, so with lifeTime 3 a bullet that never hits is removed after
			// about three seconds.
			lifeTime -= Time.deltaTime; 			
			if (lifeTime < 0) { 				
				Destroy(this.gameObject); 			
			} 
	} 
	
}
