/*
 * xUnit tests that play the game through Host.Do exactly as typed commands would, then check what
 * the scripts left behind: whether objects are shown, text and slider values, saved PlayerPrefs,
 * static fields and the lines written to the console. Every test starts from the state the
 * constructor rebuilds, with the menu scene loaded and one frame run. A click runs one frame after
 * the button's method, so a level load requested by a button completes at the end of that frame.
 * The level's Start methods run only on the next frame, which is why most level tests add a short
 * wait before asserting.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game's statics and saved values are shared, so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// One test a job of shared/JOBS.md, typed as host commands, then the rules that the jobs rest on.
/// </summary>
public class JobTests
{
	/// <summary>
	/// A fresh start: what a new install and a new process hold, with the menu loaded.
	/// </summary>
	public JobTests ()
	{
		// xUnit makes a new instance for each test, so this reset runs before every test;
		// PlayerPrefs lives in memory for the whole process and would otherwise carry coins and
		// unlocks from one test into the next.
		PlayerPrefs.DeleteAll ();
		MainMenu.levelNo = MainMenu.Cars = MainMenu.control = gameplay.backfromlevel = 0;
		Respawn.isStart = false;
		// A timeScale of 0 left by a game-over test would make every later frame's deltaTime 0, so
		// the clock would never advance and no coroutine or Invoke would ever fall due.
		Time.timeScale = AudioListener.volume = 1;
		// Engine.Quit left true would end every wait loop at once.
		AudioListener.pause = Engine.Quit = false;
		// Start sets Engine.Build, loads scene 0 (Load clears the previous objects and routines
		// first) and runs the first frame.
		Host.Start ();
	}

	/// <summary>
	/// Each call swaps in a fresh writer, so the returned text holds only what these commands
	/// logged; the console stays redirected afterwards.
	/// </summary>
	static string Run (params string[] commands)
	{
		var log = new StringWriter ();
		Console.SetOut (log);
		foreach (var command in commands)
			Host.Do (command);
		return log.ToString ();
	}

	/// <summary>
	/// Returns null for an unknown name, so the helpers below then throw a NullReferenceException
	/// rather than failing an assertion.
	/// </summary>
	static GameObject O (string name) { return Host.Find (name); }

	/// <summary>
	/// activeSelf ignores the parents, so a child stays true while its panel is hidden; this checks
	/// only what the scripts set on the object itself.
	/// </summary>
	static bool Active (string name) { return O (name).activeSelf; }

	static string Text (string name) { return O (name).GetComponent<Text> ().text; }

	static bool Interactable (string name) { return O (name).GetComponent<Button> ().interactable; }

	[Fact]
	public void MenuStartEnablesBoughtCarsAndShowsBanner ()
	{
		// The values are saved before Start runs again, so the menu's scripts read them while the
		// scene is rebuilt.
		PlayerPrefs.SetInt ("car", 1);
		AudioListener.volume = 0.6f;
		var log = new StringWriter ();
		Console.SetOut (log);
		Host.Start ();
		Assert.True (Interactable ("continuesimages2"));
		Assert.False (Interactable ("continueimages3"));
		// The slider's default range is 0 to 1, so 0.6 is kept unclamped; any other value means
		// the volume never reached the slider.
		Assert.Equal (0.6f, O ("Myslider").GetComponent<Slider> ().value);
		Assert.True (Active ("enir"));
		Assert.Contains ("ad: ShowBannerAtTop", log.ToString ());
	}

	[Fact]
	public void PlayOpensCarSelectionWithSavedCoins ()
	{
		PlayerPrefs.SetInt ("coins", 700);
		// Host.Do looks up the first component whose type is named MainMenu and calls its play
		// method, then runs one frame.
		var log = Run ("click MainMenu.play");
		Assert.False (Active ("Main_menu"));
		Assert.True (Active ("carselection"));
		Assert.Equal ("700", Text ("coinselectoincar"));
		Assert.Contains ("ad: ShowInterstitial", log);
	}

	[Fact]
	public void CarouselSwitchesPagesAndKeepsOwnedOverlayHidden ()
	{
		PlayerPrefs.SetInt ("car2", 2);
		// The constructor already built the menu, so it is rebuilt here to pick up the saved car2
		// value.
		Host.Start ();
		Run ("click MainMenu.play", "click MainMenu.rightBtn");
		Assert.True (Active ("car2") && Active ("carA") && Active ("CarSpex2") && Active ("continuesimages2") && Active ("left"));
		Assert.False (Active ("car") || Active ("right") || Active ("continueimage"));
		Run ("click MainMenu.RightBtn2");
		Assert.True (Active ("car3") && Active ("left2") && Active ("continueimages3"));
		Assert.False (Active ("carB") || Active ("car2") || Active ("right2"));
		Run ("click MainMenu.leftbtn2", "click MainMenu.leftbtn");
		Assert.True (Active ("car") && Active ("right") && Active ("continueimage") && Active ("CarSpex1"));
		Assert.False (Active ("car2") || Active ("carA") || Active ("left"));
	}

	[Fact]
	public void BuyingACarSpendsCoinsAndUnlocksIt ()
	{
		PlayerPrefs.SetInt ("coins", 1500);
		Run ("click MainMenu.play", "click MainMenu.rightBtn", "click MainMenu.BuyAcar");
		Assert.Equal (500, PlayerPrefs.GetInt ("coins"));
		Assert.Equal (1, PlayerPrefs.GetInt ("car"));
		Assert.True (Interactable ("continuesimages2"));
		Assert.False (Active ("carA"));
	}

	[Fact]
	public void TooFewCoinsShowsBuypicsForTwoSeconds ()
	{
		PlayerPrefs.SetInt ("coins", 1999);
		Run ("click MainMenu.play", "click MainMenu.BuyBcar");
		Assert.True (Active ("buypics"));
		Assert.False (Interactable ("continueimages3"));
		Assert.Equal (1999, PlayerPrefs.GetInt ("coins"));
		// Two seconds is 120 frames of 1/60 s; a coroutine due at exactly that time still runs
		// because of Frame's 1e-6 tolerance.
		Run ("wait 2");
		Assert.False (Active ("buypics"));
	}

	[Fact]
	public void ChosenCarIsTheOnlyOneInTheLevelAndTheCameraFollowsIt ()
	{
		Run ("click MainMenu.play", "click MainMenu.continue_2");
		Assert.True (Active ("selection"));
		Assert.False (Active ("carselection"));
		// wait 0.1 rounds to 6 frames, which is enough for the new scene's Start methods to run
		// before the asserts.
		Run ("click MainMenu.level_1", "wait 0.1");
		Assert.True (Active ("car2"));
		Assert.False (Active ("car1") || Active ("car3"));
		Assert.Same (O ("car2").transform, O ("camera1").GetComponent<RCCCarCamera> ().playerCar);
	}

	[Fact]
	public void SteeringModeChosenInMenuReachesTheCar ()
	{
		Run ("click MainMenu.control_1", "click MainMenu.continue_1", "click MainMenu.level_1", "wait 0.1");
		Assert.True (O ("car1").GetComponent<RCCCarControllerV2> ().useAccelerometerForSteer);
		// mmenu returns to scene 0, so the second level_1 click loads the level afresh with
		// control_2 in effect.
		Run ("click gameplay.mmenu", "click MainMenu.control_2", "click MainMenu.level_1", "wait 0.1");
		Assert.False (O ("car1").GetComponent<RCCCarControllerV2> ().useAccelerometerForSteer);
	}

	[Fact]
	public void LevelButtonLoadsTheLevelWithItsTime ()
	{
		// The scene line is written by Engine.Load itself, so it shows that the load actually
		// happened and was not just requested.
		var log = Run ("click MainMenu.level_8", "wait 1");
		Assert.Contains ("scene 1 loaded", log);
		Assert.Equal (8, MainMenu.levelNo);
		Assert.Equal ("219", Text ("time"));
	}

	[Fact]
	public void UnlockedLevelsHideTheirLocks ()
	{
		PlayerPrefs.SetInt ("levels", 3);
		Run ("click MainMenu.play", "click MainMenu.continue_1");
		// With 3 levels unlocked, the locks of levels 2 and 3 are expected to be hidden and the
		// lock of level 4 to stay shown.
		Assert.False (Active ("lock2") || Active ("lock3"));
		Assert.True (Active ("lock4"));
	}

	[Fact]
	public void MenuNavigationSwitchesPanels ()
	{
		Run ("click MainMenu.setting");
		Assert.True (Active ("audiopanel") && !Active ("Main_menu"));
		Run ("click MainMenu.backfromaudio", "click MainMenu.play", "click MainMenu.backfromcarselection");
		Assert.True (Active ("Main_menu") && !Active ("audiopanel") && !Active ("carselection"));
		Run ("click MainMenu.backfromcontrolmode", "click MainMenu.continue_1", "click MainMenu.backfromlevelsselection");
		Assert.True (Active ("Submenu") && !Active ("selection"));
		Run ("click MainMenu.backfromlevelsselectiontolevelsselction");
		Assert.True (Active ("selection") && !Active ("Submenu"));
		Run ("click MainMenu.backfromlevelsselection", "click MainMenu.backfromlevelsselectiontocarselection");
		Assert.True (Active ("carselection") && !Active ("Submenu"));
		Run ("click MainMenu.backfromlevelsselection", "click MainMenu.backfromlevelsselectiontocontrolmode");
		Assert.False (Active ("Submenu"));
		Run ("click MainMenu.backfromlevelsselection", "click MainMenu.backfromlevelsselectiontomenu");
		Assert.True (Active ("Main_menu") && !Active ("Submenu"));
	}

	[Fact]
	public void VolumeSliderSetsVolumeAndIcons ()
	{
		Run ("slide 0.8");
		Assert.Equal (0.8f, AudioListener.volume);
		Assert.True (Active ("On3") && Active ("On2") && Active ("oN1") && !Active ("Off"));
		Run ("slide 0.6");
		Assert.True (!Active ("On3") && Active ("On2"));
		Run ("slide 0.2");
		Assert.True (!Active ("On2") && Active ("oN1"));
		Run ("slide 0");
		Assert.True (Active ("Off") && !Active ("oN1"));
	}

	[Fact]
	public void MusicOffPausesAllAudioWhileShown ()
	{
		// The MainMenu AudioSource logs "(paused)" only while AudioListener.pause is true, so this
		// line shows that the pause was set before play started its sound.
		Assert.Contains ("audio: MainMenu (paused)", Run ("set MusicOnOff on", "click MainMenu.play"));
		Assert.True (AudioListener.pause);
		Run ("set MusicOnOff off");
		Assert.False (AudioListener.pause);
	}

	[Fact]
	public void EscapeOpensQuitDialogAndQuityesQuits ()
	{
		Run ("key Escape");
		Assert.True (Active ("quitshow") && !Active ("Main_menu"));
		Run ("click MainMenu.quitno");
		Assert.True (!Active ("quitshow") && Active ("Main_menu"));
		Run ("key Escape");
		Assert.True (Active ("quitshow"));
		Run ("click MainMenu.quit");
		Assert.False (Active ("quitshow"));
		Run ("click MainMenu.quityes");
		Assert.True (Engine.Quit);
	}

	[Fact]
	public void MoreOpensTheStorePage ()
	{
		Assert.Contains ("open https://play.google.com/store/apps/dev", Run ("click MainMenu.more"));
	}

	[Fact]
	public void NativeAdDemoCallsTheAds ()
	{
		var log = Run ("click demoTest.NativeLarge", "click demoTest.NativeSmall");
		Assert.Contains ("ad: nativeadd", log);
		Assert.Contains ("ad: ShownativeaddsmallTopLeft", log);
	}

	[Fact]
	public void ShowcaseObjectsSpinEachFrame ()
	{
		Run ("wait 1");
		// 61 frames: the first frame ran at start.
		Assert.Equal (48.8, O ("carrotate").transform.eulerAngles.z, 2);
		Assert.Equal (30.5, O ("camerarotate").transform.eulerAngles.y, 2);
	}

	[Fact]
	public void CountdownEndsInGameOver ()
	{
		// 59 seconds is 3540 frames; the display is expected to stop at 001 and reach 000 only
		// within the next second.
		Run ("click MainMenu.level_1", "wait 59");
		Assert.Equal ("001", Text ("time"));
		Assert.False (Active ("game_over"));
		Run ("wait 1");
		Assert.Equal ("000", Text ("time"));
		Assert.True (Active ("game_over"));
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void SevenHitsOnLifeEndTheGame ()
	{
		// Six hits are expected to bring the slider down from the 100 that Host.Level sets as its
		// maximum to 10; the slider clamps at 0, so it can never go below that.
		Run ("click MainMenu.level_1", "wait 0.1", "collide Life", "collide Life", "collide Life", "collide Life", "collide Life", "collide Life");
		Assert.Equal (10, O ("Myslider").GetComponent<Slider> ().value);
		Assert.False (Active ("game_over"));
		// Split on a substring yields one more piece than there are matches, so a length of 2
		// means exactly one request.
		var log = Run ("collide Life", "wait 1");
		Assert.True (Active ("game_over"));
		Assert.Equal (0, Time.timeScale);
		// The ad is asked for once, not on each of the frames that follow.
		Assert.Equal (2, log.Split ("ad: showHeyzappunity").Length);
	}

	[Fact]
	public void FinishShowsLevelCompleteTwoSecondsLaterWithRewards ()
	{
		// The finish is triggered after the level has run a full second; 1.9 and then 0.2 more
		// seconds put the panel's two-second delay between the two asserts.
		var log = Run ("click MainMenu.level_1", "wait 1", "trigger Finish", "wait 1.9");
		Assert.Contains ("audio: completeaudio", log);
		Assert.False (Active ("level_Complete"));
		Run ("wait 0.2");
		Assert.True (Active ("level_Complete") && Active ("star3"));
		Assert.Equal ("200", Text ("Coin"));
		Assert.Equal (200, PlayerPrefs.GetInt ("coins"));
		Assert.Equal (2, PlayerPrefs.GetInt ("levels"));
		Assert.Equal (0, Time.timeScale);
	}

	[Theory]
	[InlineData (1, 32, true, 100)]
	[InlineData (1, 22, false, 50)]
	[InlineData (9, 140, true, 100)]
	public void StarBandsGradeTheTimeLeftAndKeepHigherProgress (int level, float timeLeft, bool twoStars, int reward)
	{
		PlayerPrefs.SetInt ("levels", 10);
		Run ("click MainMenu.level_" + level, "wait 0.1", "trigger Finish");
		// The remaining time is set directly after the finish trigger and before the delayed
		// grading, so each row checks one band: for example, level 1 with 32 seconds left expects
		// two stars and 100 coins.
		Timer1.my_time = timeLeft;
		Run ("wait 2.1");
		Assert.True (Active ("star1"));
		Assert.Equal (twoStars, Active ("star2"));
		Assert.False (Active ("star3"));
		Assert.Equal (reward, PlayerPrefs.GetInt ("coins"));
		// Saved progress starts at 10, above any of these levels, so the finish must not lower it.
		Assert.Equal (10, PlayerPrefs.GetInt ("levels"));
	}

	[Fact]
	public void FireExplodesThenFailsHalfASecondLater ()
	{
		var log = Run ("click MainMenu.level_1", "wait 0.1", "trigger Fire");
		Assert.Contains ("audio: failaudio", log);
		Assert.True (Active ("Expolision"));
		Assert.False (Active ("level_fail"));
		Run ("wait 0.5");
		Assert.True (Active ("level_fail"));
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void PauseStopsTimeAndResumeRestartsIt ()
	{
		// The 300 frames of wait 5 still run, so a display that stays at 060 shows that the
		// countdown does not advance while the game is paused.
		Run ("click MainMenu.level_1", "wait 0.1", "click gameplay.Pausebtn", "wait 5");
		Assert.True (Active ("pauseed"));
		Assert.Equal ("060", Text ("time"));
		Run ("click gameplay.Resumebtn", "wait 1");
		Assert.False (Active ("pauseed"));
		Assert.Equal ("059", Text ("time"));
	}

	[Fact]
	public void CheckpointsSetWhereRestartPutsTheCar ()
	{
		// The three numbers place the object tagged W at (1, 2, 3) before the Player gets
		// OnTriggerEnter; restart then has to move the Player there.
		Run ("click MainMenu.level_1", "wait 0.1", "trigger W 1 2 3", "click gameplay.restart", "wait 0.1");
		Assert.Equal ("(1, 2, 3)", O ("Player").transform.position.ToString ());
		Run ("trigger Chek 4 0 0");
		Assert.Equal (4, Respawn.cX);
		Run ("trigger re 7 0 0", "click gameplay.restart", "wait 0.1");
		Assert.Equal (7, O ("Player").transform.position.x);
	}

	[Fact]
	public void NextLoadsTheFollowingLevel ()
	{
		Run ("click MainMenu.level_3", "wait 0.1", "click gameplay.next", "wait 1");
		Assert.Equal (4, MainMenu.levelNo);
		Assert.Equal ("159", Text ("time"));
	}

	[Fact]
	public void BackToMenuOpensLevelSelection ()
	{
		Run ("click MainMenu.level_1", "wait 0.1", "click gameplay.Pausebtn", "click gameplay.mmenu", "wait 0.1");
		Assert.Equal (0, Application.loadedLevel);
		Assert.True (Active ("selection") && !Active ("Main_menu"));
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void AnimalCutscenesSwitchCamerasGatesAndAnimations ()
	{
		Run ("click MainMenu.level_1", "wait 0.1");
		Assert.True (Active ("Cam1") && !Active ("Cam_Main"));
		// Host.Do calls these methods directly, so the scene reacts as it would when each mover
		// reaches its last waypoint.
		var log = Run ("click cowsheep.LastPointOfSws", "click sheepsscript.LastPointOfSws");
		Assert.True (Active ("Cam_Main") && !Active ("Cam1") && !Active ("opengate") && !Active ("closegate"));
		log += Run ("wait 2", "click cowsheep.GoatSound", "click sheepsscript.GoatSound");
		Assert.True (Active ("closegate") && !Active ("controlpanel"));
		foreach (var line in new [] { "sheep plays idleEat", "cow plays idle3", "sheep2 plays idle1", "audio: CowAudio", "audio: GoatAudio" })
			Assert.Contains (line, log);
		Assert.Contains ("sheep1 plays idle1", Run ("click sheepsscript.Lastpointofextrasheeps"));
	}

	[Fact]
	public void PropsSpinAndMove ()
	{
		Run ("click MainMenu.level_1", "wait 1");
		// After the frame that loaded the level and 60 more frames, these angles and the position
		// are the props' accumulated motion; Rotate wraps every axis with % 360.
		Assert.Equal (60, O ("CYCLErotate").transform.eulerAngles.z, 2);
		Assert.Equal (300, O ("RotationSube").transform.eulerAngles.x, 2);
		Assert.Equal (30, O ("tyrescript").transform.eulerAngles.y, 2);
		Assert.Equal (-3, O ("leftright").transform.position.z, 2);
	}
}
