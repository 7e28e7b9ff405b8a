/*
 * At Start, activates the one of three cars that matches MainMenu.Cars, deactivates the other two
 * and points the camera's RCCCarCamera at it. Any other value leaves the cars and the camera as
 * the scene set them.
 */
using UnityEngine;

public class carsseect : MonoBehaviour {


	public GameObject car1;
	public GameObject car2;
	public GameObject car3;
	public GameObject camera1 ;

	void Start () 
	{
		carsselected ();
	}

	void Update () 
	{
		
	}
	public void carsselected()
	{
		if (MainMenu.Cars == 1) 
		{
			car1.SetActive (true);
			car2.SetActive (false);
			car3.SetActive (false);
			camera1.GetComponent<RCCCarCamera> ().playerCar = car1.transform;

		}
		if (MainMenu.Cars == 2)
		{
			car1.SetActive (false);
			car2.SetActive (true);
			car3.SetActive (false);
			camera1.GetComponent<RCCCarCamera> ().playerCar = car2.transform;
		}
		if (MainMenu.Cars == 3) 
		{
			car1.SetActive (false);
			car2.SetActive (false);
			car3.SetActive (true);
			camera1.GetComponent<RCCCarCamera> ().playerCar = car3.transform;
		}
	}

}
