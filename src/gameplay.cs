/*
 * Handles the level's end states and pause menu. A "Finish" trigger shows the complete panel after
 * 2 seconds, and a "Fire" trigger shows the explosion and then the fail panel after 0.5 seconds.
 * Those panels stop play with Time.timeScale 0 and bring up ads through AdsManager, and the button
 * handlers undo that.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class gameplay : MonoBehaviour {
	public static int backfromlevel=0;
	public GameObject level_Complete;
	public GameObject Expolision;
	public GameObject level_fail;
	public GameObject pauseed;
	public AudioSource failaudio;
	public AudioSource completeaudio;
	public Text coins;
	public bool respwanbool;

	void Start () 
	{
		coins.text= PlayerPrefs.GetInt("coins").ToString();
		// timeScale is global and persists across scene loads, so setting it here starts play
		// unpaused whatever left it at 0.
		Time.timeScale = 1;
		AdsManager.Instance.HideBanner ();
	}
	public void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag=="Finish")
		{
			StartCoroutine (Mycomplete ());
			completeaudio.Play ();
		}
		if(col.gameObject.tag=="Fire")
		{
			respwanbool = true;
			Expolision.SetActive (true);
			StartCoroutine (Myfail());
			failaudio.Play ();
		}
	}
	void Update () 
	{
		
	}
	public void Pausebtn()
	{
		pauseed.SetActive (true);
		Time.timeScale = 0;
		AdsManager.Instance.showheyzappApplovinunity ();
		AdsManager.Instance.ShownativeaddLargeBottomLeft ();
		AdsManager.Instance.ShowBannerAtTop ();
	}
	public void Resumebtn()
	{
		pauseed.SetActive (false);
		Time.timeScale = 1;
		AdsManager.Instance.DestroyNativeLargeBottomLeft ();
		AdsManager.Instance.HideBanner ();
	}
	public void restart()
	{
		Application.LoadLevel(Application.loadedLevel);
		Time.timeScale = 1;
		AdsManager.Instance.DestroyNativeLargeBottomLeft ();
		AdsManager.Instance.HideBanner ();
	}
	IEnumerator Myfail()
	{
		// WaitForSeconds uses scaled time, so pausing during this half second delays the fail
		// panel.
		yield return new WaitForSeconds (0.5f);
		level_fail.SetActive (true);
		Time.timeScale = 0;
		AdsManager.Instance.showHeyzappunity ();
		AdsManager.Instance.ShownativeaddLargeBottomLeft ();
		AdsManager.Instance.ShowBannerAtTop ();
	}
	IEnumerator Mycomplete()
	{
		yield return new WaitForSeconds (2);
		level_Complete.SetActive (true);
		Time.timeScale = 0;
		AdsManager.Instance.ShowUnityHeyzappapplovin ();
		AdsManager.Instance.ShownativeaddLargeBottomLeft ();
		AdsManager.Instance.ShowBannerAtTop ();
	}
	public void next()
	{
		Respawn.isStart = false;
		MainMenu.levelNo += 1;
		// Loads build index 1 with levelNo one higher, which Timer1 and coins read for their times
		// and thresholds.
		Application.LoadLevel (1);
		Time.timeScale = 1;
		AdsManager.Instance.DestroyNativeLargeBottomLeft ();
		AdsManager.Instance.HideBanner ();
	}
	public void mmenu()
	{
		// Static, so the value survives loading scene 0 and code there can read it.
		backfromlevel = 1;
		Application.LoadLevel (0);
		Time.timeScale = 1;
		AdsManager.Instance.DestroyNativeLargeBottomLeft ();
	}
}
