/*
 * At Start, turns accelerometer steering on the sibling RCCCarControllerV2 on when
 * MainMenu.control is 1 and off when it is 2; any other value leaves it unchanged.
 */
using UnityEngine;

public class controlmode : MonoBehaviour 
{

	void Start () 
	{
		Mode ();
	}

	void Update () 
	{

	}

	public void Mode()
	{
		if (MainMenu.control == 1) 
		{
			GetComponent<RCCCarControllerV2> ().useAccelerometerForSteer = true;

		}
		if (MainMenu.control == 2)
		{
			GetComponent<RCCCarControllerV2> ().useAccelerometerForSteer = false;
		}
	}

}
