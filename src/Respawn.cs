/*
 * Saves the position of the last trigger tagged "W", "Chek" or "re" in the static cX, cY and cZ.
 * When the scene loads again with isStart still true, Awake moves car to that point. Start sets
 * isStart to true, and the level buttons reset it to false, so a fresh level ignores the saved
 * point.
 */
using UnityEngine;
using UnityEngine.UI;

public class Respawn : MonoBehaviour {
	
	/// <summary>
	/// These are static, so the saved checkpoint outlives a scene reload. They start at the origin.
	/// </summary>
	public static float cX,cY,cZ;
		
	public GameObject car;

	public static bool isStart = false;

	void Awake()
	{
		if(isStart == true)
		{
			car.transform.position = new Vector3(cX,cY,cZ);
			return;
		}
	}

	// Use this for initialization
	void Start ()
	{
		isStart = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnTriggerEnter(Collider col)
	{
		// A "W" trigger is checked on its own. The "Chek" and "re" checks form a separate chain
		// that records the same position.
		if(col.gameObject.tag == "W")
		{
			print ("Runnninh");
			cX = col.transform.position.x;
			cY = col.transform.position.y;
			cZ = col.transform.position.z;
		}

		if(col.gameObject.tag == "Chek")
		{
			print ("Runnninh");
			cX = col.transform.position.x;
			cY = col.transform.position.y;
			cZ = col.transform.position.z;
		}
		else if(col.gameObject.tag == "re")
		{
			print("Start Testing!!! = " );
			cX = col.transform.position.x;
			cY = col.transform.position.y;
			cZ = col.transform.position.z;
		}

	}
}
