/*
 * Unity component whose FixedUpdate is empty, so it does nothing each physics step.
 */
using UnityEngine;

public class ConveyorControlScript : MonoBehaviour {
	
	void FixedUpdate () 
	{
	}
}
