/*
 * Stages a scene with animals, gates and two cameras. Start switches the view to Cam1. When
 * LastPointOfSws is called, it hides opengate and returns the view to Cam_Main; 2 seconds later it
 * shows closegate, hides the control panel and sets both animals to their "idle1" clip.
 */
using UnityEngine;
using System.Collections;

public class sheepsscript : MonoBehaviour {

	public GameObject opengate;
	public GameObject closegate;
	public SWS.splineMove animal;
	public Animation sheep1;
	public Animation sheep2;
	public GameObject controlpanel;
	public GameObject Cam1,Cam_Main;
	public AudioSource GoatAudio;

	// Use this for initialization
	void Start ()
	{

		Cam_Main.SetActive(false);
		Cam1.SetActive(true);
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	public void LastPointOfSws()
	{
		// Invoke finds methods by name, so renaming gatesopen or cowanim breaks these calls
		// without a compile error; the 2-second delay counts scaled time.
		Invoke ("gatesopen",2);
		Invoke ("cowanim",2);
		opengate.SetActive(false);
		Cam_Main.SetActive(true);
		Cam1.SetActive(false);
		Debug.Log("sheep last point working");
	}
	public void GoatSound()
	{
		GoatAudio.Play ();
		MonoBehaviour.print("sheep sound working");	
	}
	public void Lastpointofextrasheeps()
	{
		sheep1.GetComponent<Animation> ().Stop ();
		sheep1.GetComponent<Animation> ().Play ("idle1");
	}
	IEnumerator gateopennum()
	{
		yield return new WaitForSeconds(5);
		closegate.SetActive(true);
	}
	public void gatesopen()
	{
		closegate.SetActive(true);
		controlpanel.SetActive (false);
		MonoBehaviour.print("inovke called");
	}
	public void cowanim()
	{
		sheep1.GetComponent<Animation> ().Stop ();
		sheep1.GetComponent<Animation> ().Play ("idle1");
		sheep2.GetComponent<Animation> ().Stop ();
		sheep2.GetComponent<Animation> ().Play ("idle1");
	}
}
