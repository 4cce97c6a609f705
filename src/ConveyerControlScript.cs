/*
 * Unity component with an empty FixedUpdate, so it adds no per-physics-step behavior.
 */
using UnityEngine;

public class ConveyerControlScript : MonoBehaviour {

	void FixedUpdate () 
	{
	}
}
