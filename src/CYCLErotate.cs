using UnityEngine;

public class CYCLErotate : MonoBehaviour {
	
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// One degree per frame about local Z, so spin speed follows the frame rate.
		transform.Rotate (0, 0, 1);

		}
	}
