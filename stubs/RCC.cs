// Plain stand-in for the car-physics asset, which is not rebuilt: the car controller's steering
// setting and the follow camera's target, the two members that src/ sets.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
	public bool useAccelerometerForSteer;
}

public class RCCCarCamera : MonoBehaviour
{
	public Transform playerCar;
}
