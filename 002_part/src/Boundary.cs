/*
 * Holds a serializable min and max corner pair, both starting at the origin.
 */
using UnityEngine;

[System.Serializable]
public class Boundary{
	//Declaracoes:	
	public Vector2 min = Vector2.zero;
	public Vector2 max = Vector2.zero;

}
