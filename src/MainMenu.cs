/*
 * Runs the main menu scene by switching its panels (main menu, audio settings, car selection,
 * level selection, submenu and quit prompt) on and off from UI button handlers. Buying a car
 * spends the "coins" PlayerPrefs value and saves the unlock under "car" or "car2", and Start and
 * Update read these back to enable continue buttons and hide buy prompts. The chosen car, control
 * mode and level go into the static fields Cars, control and levelNo, which keep their values
 * across the scene load started by each level_N. Every frame, Update copies the volume slider into
 * AudioListener.volume and picks the speaker icon to match. Menu transitions call
 * AdsManager.Instance to show or hide banner, interstitial and native ads.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
using System.Collections.Generic;

public class MainMenu : MonoBehaviour
{
	
	
	public GameObject loading,Main_menu,quitshow;
	/// <summary>
	/// True only while the quit prompt is open; quit flips it, and quitno sets it back to false.
	/// </summary>
	public bool quitbool;
	public GameObject selection,carselection,car,car2,car3,right,right2,continueimage,continuesimages2,continueimages3,left,left2;
	/// <summary>
	/// Stays 0 until a level button sets it to a value from 1 to 15, just before scene index 1 is
	/// loaded.
	/// </summary>
	public static int levelNo=0;
	
	/// <summary>
	/// Set to 1, 2 or 3 by continue_1, continue_2 and continue_3.
	/// </summary>
	public static int Cars;
	public Slider Myslider;
	public GameObject enir;
	/// <summary>
	/// Prices of the second and third cars.
	/// </summary>
	int carAPrice=1000;
	int carBPrice=2000;
	public Text coins;
	/// <summary>
	/// Buy prompts for the second and third cars. Update hides each one while the matching continue
	/// button is interactable.
	/// </summary>
	public GameObject carA,carB;
	/// <summary>
	/// Holds the balance left after a purchase, before it is written back to PlayerPrefs.
	/// </summary>
	int coinsLeft;
	/// <summary>
	/// Set to 1 or 2 by control_1 and control_2, and 0 until one of them is pressed.
	/// </summary>
	public static int control;
	public GameObject audiopanel,oN1,On2,On3,Off;
	public GameObject CarSpex1,CarSpex2,CarSpex3;
	public GameObject buypics;
	public static int SoundCount;
	public GameObject Submenu;
	public Text coinselectoincar;
	
	// Use this for initialization
	void Start ()
	{
		// The unlock flags must be exactly 1 for "car" and 2 for "car2". GetInt returns 0 for a
		// missing key, so on a first run both cars stay locked.
		if (PlayerPrefs.GetInt ("car") == 1) {
			continuesimages2.GetComponent<Button> ().interactable = true;
		}
		if (PlayerPrefs.GetInt ("car2") == 2) {
			continueimages3.GetComponent<Button> ().interactable = true;
		}
		
		// The slider starts at the current volume, so the write-back in Update does not change the
		// volume on the first frame.
		Myslider.value = AudioListener.volume;
		enir.SetActive (true);

		AdsManager.Instance.ShowBannerAtTop ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Forces level selection every frame while gameplay.backfromlevel is 1;
		// backfromlevelsselection resets it to 0.
		if (gameplay.backfromlevel == 1) {
			Main_menu.SetActive (false);
			selection.SetActive (true);
		}

		// This only fires while Main_menu is active. quit hides Main_menu, so a second Escape
		// press does nothing until quitno brings the menu back.
		if (Input.GetKeyDown (KeyCode.Escape) && Main_menu.activeInHierarchy) {
			quit ();
			AdsManager.Instance.showapplovinHeyzapp ();
			AdsManager.Instance.ShownativeaddLargeBottomLeft ();
		}

		AudioListener.volume = Myslider.value;
		// Icon bands: above 0.7 all bars, 0.5 to 0.7 two bars, below 0.5 one bar, exactly 0 off.
		if (Myslider.value > 0.7f) {
			On3.SetActive (true);
			Off.SetActive (false);
			oN1.SetActive (true);
			On2.SetActive (true);

		} else if (Myslider.value >= 0.5f) {
			On3.SetActive (false);
			Off.SetActive (false);
			oN1.SetActive (true);
			On2.SetActive (true);

		} else if (Myslider.value > 0f) {

			On3.SetActive (false);
			Off.SetActive (false);
			oN1.SetActive (true);
			On2.SetActive (false);
		}

		else if (Myslider.value == 0f) {
			On3.SetActive (false);
			Off.SetActive (true);
			oN1.SetActive (false);
			On2.SetActive (false);
		}

		// This check runs every frame, so it covers cars unlocked in Start, cars bought in this
		// session, and the prompts that rightBtn, RightBtn2 and leftbtn2 turn back on.
		if (continuesimages2.GetComponent<Button> ().interactable) {
			carA.SetActive (false);
		}

		if (continueimages3.GetComponent<Button> ().interactable) {
			carB.SetActive (false);
		}
		// The coin label is read from PlayerPrefs every frame, so it shows a purchase on the next
		// frame without any other refresh.
		coinselectoincar.text = PlayerPrefs.GetInt ("coins").ToString ();
	}

	/// <summary>
	/// Buys the second car. For example, with 1500 coins the check 1500 &gt;= 1000 passes, 500
	/// coins are saved and "car" is set to 1. With 800 coins, the not-enough-coins image is shown
	/// and hidden after two seconds.
	/// </summary>
	public void BuyAcar()
	{
		if (PlayerPrefs.GetInt ("coins") >= carAPrice) {
			continuesimages2.GetComponent<Button> ().interactable = true;
			coinsLeft = PlayerPrefs.GetInt ("coins");
			coinsLeft = coinsLeft - carAPrice;
			PlayerPrefs.SetInt ("coins", coinsLeft);
			carA.SetActive (false);
			PlayerPrefs.SetInt ("car", 1);
			
		} else if (PlayerPrefs.GetInt ("coins", coinsLeft) < carAPrice) {
			
			buypics.SetActive (true);
			StartCoroutine (hidebuypics ());
		}
	}
	/// <summary>
	/// Works like BuyAcar, but costs 2000 coins and sets "car2" to 2. For example, 2500 coins leave
	/// 500.
	/// </summary>
	public void BuyBcar()
	{
		if (PlayerPrefs.GetInt ("coins") >= carBPrice) {
			continueimages3.GetComponent<Button> ().interactable = true;
			
			coinsLeft = PlayerPrefs.GetInt ("coins");
			coinsLeft = coinsLeft - carBPrice;
			PlayerPrefs.SetInt ("coins", coinsLeft);
			carB.SetActive (false);
			PlayerPrefs.SetInt ("car2", 2);
			
		} else if (PlayerPrefs.GetInt ("coins", coinsLeft) < carBPrice) {
			
			buypics.SetActive (true);
			StartCoroutine (hidebuypics ());
		}
	}

	/// <summary>
	/// Hides the not-enough-coins image after 2 seconds of scaled game time. Every failed purchase
	/// starts its own copy of this coroutine.
	/// </summary>
	IEnumerator hidebuypics()
	{
		yield return new WaitForSeconds  (2);
		buypics.SetActive (false);
		
	}

	public void setting()
	{
		audiopanel.SetActive (true);
		Main_menu.SetActive (false);
	}


	public void backfromaudio()
	{
		Main_menu.SetActive (true);
		audiopanel.SetActive (false);
	}
	/// <summary>
	/// Reopens car selection and hides the banner. It does not hide any other panel.
	/// </summary>
	public void backfromcontrolmode()
	{
		carselection.SetActive (true);

		AdsManager.Instance.HideBanner();
	}
	public void backfromcarselection()
	{
		carselection.SetActive (false);
		Main_menu.SetActive (true);
		GetComponent<AudioSource> ().Play ();

		AdsManager.Instance.ShowBannerAtTop ();
	}
	
	/// <summary>
	/// Resets gameplay.backfromlevel to 0 so that Update no longer forces the level selection panel
	/// back on.
	/// </summary>
	public void backfromlevelsselection()
	{
		selection.SetActive (false);
		Submenu.SetActive (true);
		GetComponent<AudioSource> ().Play ();
		gameplay.backfromlevel = 0;
		AdsManager.Instance.DestroyNativeLargeBottomLeft ();
	}

	public void backfromlevelsselectiontocarselection()
	{
		Submenu.SetActive (false);
		carselection.SetActive (true);

		AdsManager.Instance.HideBanner();
	}

	public void backfromlevelsselectiontocontrolmode()
	{
		Submenu.SetActive (false);
	}

	public void backfromlevelsselectiontomenu()
	{
		Submenu.SetActive (false);
		Main_menu.SetActive (true);
	}
	public void backfromlevelsselectiontolevelsselction()
	{
		Submenu.SetActive (false);
		selection.SetActive (true);
	}

	/// <summary>
	/// Moves the car carousel from car 1 to car 2. It shows that car's model, its specs, its
	/// continue button and the car A buy prompt, and hides the car B buy prompt.
	/// </summary>
	public void rightBtn()
	{
		car.SetActive (false);
		right.SetActive (false);
		
		car2.SetActive (true);
		right2.SetActive (true);
		
		left.SetActive (true);
		
		continueimage.SetActive (false);
		continuesimages2.SetActive (true);

		carA.SetActive (true);
		carB.SetActive (false);

		CarSpex1.SetActive (false);
		CarSpex2.SetActive (true);
		
	}
	/// <summary>
	/// Moves the carousel from car 2 to car 3 and swaps the left arrow for left2. Right2 is hidden
	/// because there is no fourth car.
	/// </summary>
	public void RightBtn2()
	{
		car2.SetActive (false);
		car3.SetActive (true);
		
		left.SetActive (false);
		left2.SetActive (true);
		
		right2.SetActive (false);

		continuesimages2.SetActive (false);
		continueimages3.SetActive (true);

		carB.SetActive (true);
		carA.SetActive (false);

		CarSpex2.SetActive (false);
		CarSpex3.SetActive (true);
		
	}
	/// <summary>
	/// Moves the carousel from car 2 back to car 1, which has no buy prompt and no left arrow.
	/// </summary>
	public void leftbtn()
	{
		car2.SetActive (false);
		car.SetActive (true);
		
		right2.SetActive (false);
		right.SetActive (true);
		
		left.SetActive (false);
		
		continueimage.SetActive (true);
		continuesimages2.SetActive (false);
		
		carA.SetActive (false);

		CarSpex1.SetActive (true);
		CarSpex2.SetActive (false);
	}
	/// <summary>
	/// Moves the carousel from car 3 back to car 2 and restores both the right2 and left arrows.
	/// </summary>
	public void leftbtn2()
	{
		car3.SetActive (false);
		car2.SetActive (true);
		
		right2.SetActive (true);
		right.SetActive (false);
		
		left2.SetActive (false);
		left.SetActive (true);

		continuesimages2.SetActive (true);
		continueimages3.SetActive (false);

		carB.SetActive (false);
		carA.SetActive (true);

		CarSpex2.SetActive (true);
		CarSpex3.SetActive (false);
	}
	
	/// <summary>
	/// Stores the chosen car and moves on from car selection to level selection, bringing the
	/// banner back.
	/// </summary>
	public void continue_1()
	{
		Cars = 1;
		carselection.SetActive (false);
		selection.SetActive (true);

		AdsManager.Instance.ShowBannerAtTop();
	}
	public void continue_2()
	{
		Cars = 2;
		carselection.SetActive (false);
		selection.SetActive (true);

		AdsManager.Instance.ShowBannerAtTop();
	}
	public void continue_3()
	{
		Cars = 3;
		carselection.SetActive (false);
		selection.SetActive (true);

		AdsManager.Instance.ShowBannerAtTop ();
	}
	public void control_1()
	{
		control = 1;
	}
	public void control_2()
	{
		control = 2;
	}
	
	/// <summary>
	/// Leaves the main menu for car selection. An interstitial ad is requested and the banner is
	/// hidden.
	/// </summary>
	public void play()
	{
		Main_menu.SetActive (false);
		carselection.SetActive (true);
		GetComponent<AudioSource> ().Play ();

		AdsManager.Instance.ShowInterstitial (); 
		AdsManager.Instance.HideBanner();
	}
	
	/// <summary>
	/// Opens the store page in the device browser and plays the click sound.
	/// </summary>
	public void more()
	{
		Application.OpenURL ("https://play.google.com/store/apps/dev?id=DEVELOPER_ID&hl=en");
		GetComponent<AudioSource> ().Play ();
	}
	IEnumerator myloading()
	{
		yield return new WaitForSeconds (5);
		loading.SetActive (false);
	}
	/// <summary>
	/// Toggles between the quit prompt and the main menu, based on quitbool.
	/// </summary>
	public void quit()
	{
		if (quitbool == false) {
			quitshow.SetActive (true);
			Main_menu.SetActive (false);
			quitbool = true;

		}
		
		else if (quitbool == true) {
			quitshow.SetActive (false);
			Main_menu.SetActive (true);
			quitbool = false;
		}
	}
	
	
	public void quityes()
	{
		Application.Quit ();
	}
	/// <summary>
	/// Closes the quit prompt and removes the large native ad that the Escape handler shows.
	/// </summary>
	public void quitno()
	{
		quitshow.SetActive (false);
		Main_menu.SetActive (true);
		quitbool = false;

		AdsManager.Instance.DestroyNativeLargeBottomLeft ();
	}
	
	/// <summary>
	/// Setting Respawn.isStart to false first keeps Respawn.Awake from moving the car to a
	/// checkpoint saved in an earlier run. Every level loads build index 1, and levelNo tells which
	/// level was picked.
	/// </summary>
	public void level_1()
	{
		Respawn.isStart = false;
		levelNo = 1;
		Application.LoadLevel (1);
		loading.SetActive (true);
		selection.SetActive (false);

		AdsManager.Instance.DestroyNativeLargeBottomLeft ();
	}
	/// <summary>
	/// Same as level_1 with levelNo 2. From level_3 on, the handlers also play the click sound.
	/// </summary>
	public void level_2()
	{

		Respawn.isStart = false;
		levelNo = 2;
		Application.LoadLevel (1);
		loading.SetActive (true);
		selection.SetActive (false);

		AdsManager.Instance.DestroyNativeLargeBottomLeft ();
	}
	public void level_3()
	{

		Respawn.isStart = false;
		levelNo = 3;
		Application.LoadLevel (1);
		loading.SetActive (true);
		selection.SetActive (false);
		GetComponent<AudioSource> ().Play ();

		AdsManager.Instance.DestroyNativeLargeBottomLeft ();
	}
	public void level_4()
	{

		Respawn.isStart = false;
		levelNo = 4;
		Application.LoadLevel (1);
		loading.SetActive (true);
		selection.SetActive (false);
		GetComponent<AudioSource> ().Play ();

		AdsManager.Instance.DestroyNativeLargeBottomLeft ();
	}
	public void level_5()
	{

		Respawn.isStart = false;
		levelNo = 5;
		Application.LoadLevel (1);
		loading.SetActive (true);
		selection.SetActive (false);
		GetComponent<AudioSource> ().Play ();

		AdsManager.Instance.DestroyNativeLargeBottomLeft ();
	}
	/// <summary>
	/// Same steps as the earlier levels with levelNo 6. levelNo is set after the LoadLevel call,
	/// but still within this handler.
	/// </summary>
	public void level_6()
	{

		Respawn.isStart = false;
		Application.LoadLevel (1);
		loading.SetActive (true);
		selection.SetActive (false);
		levelNo = 6;
		GetComponent<AudioSource> ().Play ();

		AdsManager.Instance.DestroyNativeLargeBottomLeft ();
	}
	public void level_7()
	{

		Respawn.isStart = false;
		Application.LoadLevel (1);
		loading.SetActive (true);
		selection.SetActive (false);
		levelNo = 7;
		GetComponent<AudioSource> ().Play ();

		AdsManager.Instance.DestroyNativeLargeBottomLeft ();
	}
	public void level_8()
	{

		Respawn.isStart = false;
		Application.LoadLevel (1);
		loading.SetActive (true);
		selection.SetActive (false);
		levelNo = 8;
		GetComponent<AudioSource> ().Play ();

		AdsManager.Instance.DestroyNativeLargeBottomLeft ();
	}
	public void level_9()
	{

		Respawn.isStart = false;
		Application.LoadLevel (1);
		loading.SetActive (true);
		selection.SetActive (false);
		levelNo = 9;
		GetComponent<AudioSource> ().Play ();

		AdsManager.Instance.DestroyNativeLargeBottomLeft ();
	}
	public void level_10()
	{

		Respawn.isStart = false;
		Application.LoadLevel (1);
		loading.SetActive (true);
		selection.SetActive (false);
		levelNo = 10;
		GetComponent<AudioSource> ().Play ();

		AdsManager.Instance.DestroyNativeLargeBottomLeft ();
	}
	
	public void level_11()
	{

		Respawn.isStart = false;
		Application.LoadLevel (1);
		loading.SetActive (true);
		selection.SetActive (false);
		levelNo = 11;
		GetComponent<AudioSource> ().Play ();

		AdsManager.Instance.DestroyNativeLargeBottomLeft ();
	}
	public void level_12()
	{

		Respawn.isStart = false;
		Application.LoadLevel (1);
		loading.SetActive (true);
		selection.SetActive (false);
		levelNo = 12;
		GetComponent<AudioSource> ().Play ();

		AdsManager.Instance.DestroyNativeLargeBottomLeft ();
	}
	public void level_13()
	{

		Respawn.isStart = false;
		Application.LoadLevel (1);
		loading.SetActive (true);
		selection.SetActive (false);
		levelNo = 13;
		GetComponent<AudioSource> ().Play ();

		AdsManager.Instance.DestroyNativeLargeBottomLeft ();
	}
	public void level_14()
	{

		Respawn.isStart = false;
		Application.LoadLevel (1);
		loading.SetActive (true);
		selection.SetActive (false);
		levelNo = 14;
		GetComponent<AudioSource> ().Play ();

		AdsManager.Instance.DestroyNativeLargeBottomLeft ();
	}
	public void level_15()
	{

		Respawn.isStart = false;
		Application.LoadLevel (1);
		loading.SetActive (true);
		selection.SetActive (false);
		levelNo = 15;
		GetComponent<AudioSource> ().Play ();

		AdsManager.Instance.DestroyNativeLargeBottomLeft ();
	}


}
