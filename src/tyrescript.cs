using UnityEngine;

public class tyrescript : MonoBehaviour {


	void Start () 
	{
		
	}
	void Update () 
	{
		transform.Rotate(0,0.5f,0);
	}
}
