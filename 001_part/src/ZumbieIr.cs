using UnityEngine;

public partial class ZumbieIr : MonoBehaviour 
{	
	Transform myTransform;
	Transform alvo;
	// velocidade de giro e de andar
	public float VeloToacao = 3;
	public float velocidade = 2;

	void Awake ()
	{
		// cache a referência do Transform dos Monstros
		myTransform = this.transform;
	}
	// Use this for initialization
	void Start () 
	{
		// Needs an object tagged Player when Start runs, else this access fails.
		GameObject objetoPlayer = GameObject.FindGameObjectWithTag("Player");
		alvo = objetoPlayer.transform;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Turns a fraction of the way each frame, so the turn eases out instead of snapping.
		myTransform.rotation = Quaternion.Slerp(myTransform.rotation,
		                                        Quaternion.LookRotation(alvo.position - myTransform.position),VeloToacao * Time.deltaTime);
		
		// Moves along the current facing, so walking follows the rotation just applied.
		myTransform.position += myTransform.forward * (float)velocidade * Time.deltaTime;
	}
}
