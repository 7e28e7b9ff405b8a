/*
 * Spins its object 0.8 degrees about its local Z axis each frame.
 */
using UnityEngine;

public class carrotate : MonoBehaviour {


	void Start () 
	{
		
	}
	
	void Update () 
	{
		transform.Rotate(0,0,0.8f);
	}
}
