/*
 * Spins its object 0.5 degrees about its local Y axis each frame, unscaled by deltaTime.
 */
using UnityEngine;

public class camerarotate : MonoBehaviour {

	void Start () 
	{

	}
	void Update () 
	{
		transform.Rotate(0f, 0.5f, 0f); 
	}
}
