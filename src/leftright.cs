/*
 * Slides its object along its local negative Z axis at 3 units per second of scaled game time.
 */
using UnityEngine;
using System.Collections;

public class leftright : MonoBehaviour {

	private float speed=3f;

	void Start () 
	{

	}
	void Update () 
	{
		this.transform.Translate (-Vector3.forward * speed * Time.deltaTime);
		StartCoroutine (Forwardr ());
	}
	IEnumerator Forwardr ()
	{
		yield return new WaitForSeconds (2f);
	}
}
