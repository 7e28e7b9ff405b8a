/*
 * Counts down a per-level time limit and tracks a life bar, showing the game-over panel and
 * setting Time.timeScale to 0 when either runs out. The seconds left are kept in the static
 * my_time, which coins reads to grade a finish.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer1 : MonoBehaviour {

	public GameObject game_over;
	public static float my_time;
	public Text time;
	public Slider Myslider;
	private int life = 100;

	void Start () 
	{
		Myslider.value=life;
		TimeSetting ();
	}
	
	void Update () 
	{
		Myslider.value=life;
		if (Myslider.value == 0) 
		{
			// Update still runs at timeScale 0, so the ad is asked for only when the panel first shows.
			if (!game_over.activeSelf)
				AdsManager.Instance.showHeyzappunity();
			game_over.SetActive (true);
			Time.timeScale = 0;
		}

		// While Time.timeScale is 0, deltaTime is 0, so the countdown freezes at the value it had
		// when play stopped.
		my_time -= Time.deltaTime;
		time.text = my_time.ToString("000");
		// The text reads "000" once under half a second remains.
		if(time.text=="000")
		{
			game_over.SetActive (true);
			Time.timeScale = 0;
		}
		// True only in the frame my_time crosses 25, e.g. going from 25.01 to 24.99.
		if( MainMenu.levelNo==1 && my_time<=25 && my_time+Time.deltaTime>25)
		{
			Debug.Log ("got three star");
		}
	}

	public void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "Life") 
		{
			// life goes 100, 85, ..., 10, then -5, so it never equals 0 itself; the check in
			// Update reads the slider's value, which Slider keeps within its own range.
			life = life - 15;
		}
	}

	/// <summary>
	/// Levels outside 1 to 15 leave the static my_time at its previous value.
	/// </summary>
	private void TimeSetting()
	{
		if (MainMenu.levelNo == 1) 
		{
			my_time =60;
		}

		if (MainMenu.levelNo == 2) 
		{
			my_time =120;
		}

		if (MainMenu.levelNo == 3) 
		{
			my_time =120;
		}

		if (MainMenu.levelNo == 4) 
		{
			my_time =160;
		}

		if (MainMenu.levelNo == 5) 
		{
			my_time =120;
		}

		if (MainMenu.levelNo == 6) 
		{
			my_time =120;
		}

		if (MainMenu.levelNo == 7) 
		{
			my_time =120;
		}

		if (MainMenu.levelNo == 8) 
		{
			my_time =220;
		}

		if (MainMenu.levelNo == 9) 
		{
			my_time =300;
		}

		if (MainMenu.levelNo == 10) 
		{
			my_time =300;
		}
		if (MainMenu.levelNo == 11) 
		{
			my_time =160;
		}

		if (MainMenu.levelNo == 12) 
		{
			my_time =420;
		}

		if (MainMenu.levelNo == 13) 
		{
			my_time =420;
		}

		if (MainMenu.levelNo == 14) 
		{
			my_time =420;
		}

		if (MainMenu.levelNo == 15) 
		{
			my_time =420;
		}
	}
}
