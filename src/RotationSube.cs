using UnityEngine;

public class RotationSube : MonoBehaviour {
	
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Five degrees per frame about local X; speed depends on the frame rate.
		transform.Rotate (5, 0, 0);
		
	}
}
