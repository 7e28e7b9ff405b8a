/*
 * Grades a finished level by the seconds left on Timer1's countdown and pays out coins for it.
 * Each time the object is enabled, OnEnable picks the pair of thresholds for MainMenu.levelNo,
 * lights one to three star objects, adds 200, 100 or 50 to the saved "coins" entry in PlayerPrefs
 * and writes the new total into the Coin label. Every level block repeats the same three-branch
 * shape; only the two numbers differ.
 */
using UnityEngine;
using UnityEngine.UI;


public class coins : MonoBehaviour {
	/// <summary>
	/// Scratch copy of the saved balance, read again from PlayerPrefs in each branch, so nothing
	/// carries over between enables.
	/// </summary>
	private int total;
	/// <summary>
	/// Coin shows the running total; star1 to star3 are switched on or off to show the grade.
	/// </summary>
	public Text Coin;
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;
	/// <summary>
	/// Coins added per grade; each branch adds exactly one of these three amounts to the saved
	/// balance.
	/// </summary>
	private int threeStarCoins=200;
	private int twoStarCoins=100;
	private int oneStarCoins=50;
	void Start () 
	{

	}
	/// <summary>
	/// Runs each time the object becomes active, so every enable adds coins again. my_time is read
	/// as it stands at that moment. A levelNo outside 1 to 15 matches no block, so no stars change
	/// and nothing is added.
	/// </summary>
	public void OnEnable()
	{
		// Level 1 starts at 60 seconds: more than 35 left means finishing in under 25 seconds, 30
		// left (30 seconds used) gives two stars and 20 left gives one.
		if (MainMenu.levelNo == 1 )
		{
			// Each level uses two thresholds: above the high one gives three stars, above the low
			// one up to the high one two, the low one or less one.
			if(Timer1.my_time>35)
			{
				Debug.Log("3 star print & award 100 coins");
				// star1 is lit in every branch, while star2 and star3 are set explicitly, so a
				// grade shown earlier does not linger.
				star1.SetActive (true);
				star2.SetActive (true);
				star3.SetActive (true);
				//adding rewards
				total=PlayerPrefs.GetInt("coins");
				total=total+threeStarCoins;
				PlayerPrefs.SetInt("coins",total);
				// The label shows the new saved total, not only this level's reward.
				Coin.text=total.ToString();
			}
			else if(Timer1.my_time>25 && Timer1.my_time<=35)
			{
				star1.SetActive (true);
				star2.SetActive (true);
				star3.SetActive (false);
				Debug.Log("2 star print & award 50 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+twoStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
			else if(Timer1.my_time<=25)
			{
				// Values at or below zero land here as well; nothing in this method clamps
				// my_time.
				star1.SetActive (true);
				star2.SetActive (false);
				star3.SetActive (false);
				Debug.Log("1 star print & award 25 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+oneStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
		}
		// Level 2 starts at 120 seconds: more than 80 left means under 40 seconds used, over 60 up
		// to 80 left gives two stars, and 60 or less gives one.
		if (MainMenu.levelNo == 2 )
		{
			if(Timer1.my_time>80    )
			{
				star1.SetActive (true);
				star2.SetActive (true);
				star3.SetActive (true);
				Debug.Log("3 star print & award 100 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+threeStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
			else if(Timer1.my_time>60 && Timer1.my_time<=80)
			{
				star1.SetActive (true);
				star2.SetActive (true);
				star3.SetActive (false);
				Debug.Log("2 star print & award 50 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+twoStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
			else if(Timer1.my_time<=60)
			{
				star1.SetActive (true);
				star2.SetActive (false);
				star3.SetActive (false);
				Debug.Log("1 star print & award 25 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+oneStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
		}
		// Level 3 also starts at 120. Three stars need more than 70 left, which means under 50
		// seconds used; 50 or less left gives one star.
		if (MainMenu.levelNo == 3 )
		{
			if(Timer1.my_time>70)
			{
				star1.SetActive (true);
				star2.SetActive (true);
				star3.SetActive (true);
				Debug.Log("3 star print & award 100 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+threeStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
			else if(Timer1.my_time>50 && Timer1.my_time<= 70 )
			{
				star1.SetActive (true);
				star2.SetActive (true);
				star3.SetActive (false);
				Debug.Log("2 star print & award 50 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+twoStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
			else if(Timer1.my_time<=50)
			{
				star1.SetActive (true);
				star2.SetActive (false);
				star3.SetActive (false);
				Debug.Log("1 star print & award 25 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+oneStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
		}
		// Level 4 starts at 160, so three stars mean finishing in under 100 seconds (more than 60
		// left); 40 or less left gives one star.
		if (MainMenu.levelNo == 4 )
		{
			if(Timer1.my_time>60)
			{
				star1.SetActive (true);
				star2.SetActive (true);
				star3.SetActive (true);
				Debug.Log("3 star print & award 100 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+threeStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
			else if(Timer1.my_time>40 && Timer1.my_time<=60)
			{
				star1.SetActive (true);
				star2.SetActive (true);
				star3.SetActive (false);
				Debug.Log("2 star print & award 50 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+twoStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
			else if(Timer1.my_time<=40)
			{
				star1.SetActive (true);
				star2.SetActive (false);
				star3.SetActive (false);
				Debug.Log("1 star print & award 25 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+oneStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
		}
		// Levels 5 and 6 both start at 120 and use thresholds of 20 and 15, so three stars need a
		// finish in under 100 seconds. For example, 18 left gives two stars.
		if (MainMenu.levelNo == 5 )
		{
			if(Timer1.my_time>20)
			{
				star1.SetActive (true);
				star2.SetActive (true);
				star3.SetActive (true);
				Debug.Log("3 star print & award 100 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+threeStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
			else if(Timer1.my_time>15 && Timer1.my_time<=20)
			{
				star1.SetActive (true);
				star2.SetActive (true);
				star3.SetActive (false);
				Debug.Log("2 star print & award 50 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+twoStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
			else if(Timer1.my_time<=15)
			{
				star1.SetActive (true);
				star2.SetActive (false);
				star3.SetActive (false);
				Debug.Log("1 star print & award 25 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+oneStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
		}
		// Same thresholds as level 5 in a separate copy of the block, so a change to one block
		// does not reach the other.
		if (MainMenu.levelNo == 6 )
		{
			if(Timer1.my_time>20)
			{
				star1.SetActive (true);
				star2.SetActive (true);
				star3.SetActive (true);
				Debug.Log("3 star print & award 100 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+threeStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
			else if(Timer1.my_time>15 && Timer1.my_time<=20)
			{
				star1.SetActive (true);
				star2.SetActive (true);
				star3.SetActive (false);
				Debug.Log("2 star print & award 50 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+twoStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
			else if(Timer1.my_time<=15)
			{
				star1.SetActive (true);
				star2.SetActive (false);
				star3.SetActive (false);
				Debug.Log("1 star print & award 25 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+oneStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
		}
		// Level 7 reuses level 1's 35 and 25 but starts at 120, so three stars mean under 85
		// seconds used.
		if (MainMenu.levelNo == 7 )
		{
			if(Timer1.my_time>35)
			{
				star1.SetActive (true);
				star2.SetActive (true);
				star3.SetActive (true);
				Debug.Log("3 star print & award 100 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+threeStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
			else if(Timer1.my_time>25 && Timer1.my_time<=35)
			{
				star1.SetActive (true);
				star2.SetActive (true);
				star3.SetActive (false);
				Debug.Log("2 star print & award 50 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+twoStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
			else if(Timer1.my_time<=25)
			{
				star1.SetActive (true);
				star2.SetActive (false);
				star3.SetActive (false);
				Debug.Log("1 star print & award 25 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+oneStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
		}
		// Level 8 starts at 220. More than 100 left, under 120 seconds used, gives three stars; 70
		// or less left gives one.
		if (MainMenu.levelNo == 8 )
		{
			if(Timer1.my_time>100)
			{
				star1.SetActive (true);
				star2.SetActive (true);
				star3.SetActive (true);
				Debug.Log("3 star print & award 100 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+threeStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
			else if(Timer1.my_time>70 && Timer1.my_time<=100)
			{
				star1.SetActive (true);
				star2.SetActive (true);
				star3.SetActive (false);
				Debug.Log("2 star print & award 50 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+twoStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
			else if(Timer1.my_time<=70)
			{
				star1.SetActive (true);
				star2.SetActive (false);
				star3.SetActive (false);
				Debug.Log("1 star print & award 25 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+oneStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
		}
		// Level 9 starts at 300 seconds like level 10 and uses its 150 and 120 second thresholds.
		if (MainMenu.levelNo == 9 )
		{
			if(Timer1.my_time>150)
			{
				star1.SetActive (true);
				star2.SetActive (true);
				star3.SetActive (true);
				Debug.Log("3 star print & award 100 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+threeStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
			else if(Timer1.my_time>120 && Timer1.my_time<=150)
			{
				star1.SetActive (true);
				star2.SetActive (true);
				star3.SetActive (false);
				Debug.Log("2 star print & award 50 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+twoStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
			else if(Timer1.my_time<=120)
			{
				star1.SetActive (true);
				star2.SetActive (false);
				star3.SetActive (false);
				Debug.Log("1 star print & award 25 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+oneStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
		}
		// Level 10 starts at 300: under 150 seconds used gives three stars, 150 to just under 180
		// gives two, and 180 or more gives one.
		if (MainMenu.levelNo == 10 )
		{
			if(Timer1.my_time>150)
			{
				star1.SetActive (true);
				star2.SetActive (true);
				star3.SetActive (true);
				Debug.Log("3 star print & award 100 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+threeStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
			else if(Timer1.my_time>120 && Timer1.my_time<=150)
			{
				star1.SetActive (true);
				star2.SetActive (true);
				star3.SetActive (false);
				Debug.Log("2 star print & award 50 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+twoStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
			else if(Timer1.my_time<=120)
			{
				star1.SetActive (true);
				star2.SetActive (false);
				star3.SetActive (false);
				Debug.Log("1 star print & award 25 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+oneStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
		}
		// Level 11 starts at 160. More than 90 left means under 70 seconds used, and 60 or less
		// left gives one star.
		if (MainMenu.levelNo == 11 )
		{
			if(Timer1.my_time>90)
			{
				star1.SetActive (true);
				star2.SetActive (true);
				star3.SetActive (true);
				Debug.Log("3 star print & award 100 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+threeStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
			else if(Timer1.my_time>60 && Timer1.my_time<=90)
			{
				star1.SetActive (true);
				star2.SetActive (true);
				star3.SetActive (false);
				Debug.Log("2 star print & award 50 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+twoStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
			else if(Timer1.my_time<=60)
			{
				star1.SetActive (true);
				star2.SetActive (false);
				star3.SetActive (false);
				Debug.Log("1 star print & award 25 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+oneStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
		}
		// Levels 12 to 15 all start at 420 and share the upper threshold of 260 (under 160 seconds
		// used); only the lower threshold differs.
		if (MainMenu.levelNo == 12 )
		{
			if(Timer1.my_time>260)
			{
				star1.SetActive (true);
				star2.SetActive (true);
				star3.SetActive (true);
				Debug.Log("3 star print & award 100 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+threeStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
			else if(Timer1.my_time>200 && Timer1.my_time<=260)
			{
				star1.SetActive (true);
				star2.SetActive (true);
				star3.SetActive (false);
				Debug.Log("2 star print & award 50 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+twoStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
			else if(Timer1.my_time<=200)
			{
				star1.SetActive (true);
				star2.SetActive (false);
				star3.SetActive (false);
				Debug.Log("1 star print & award 25 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+oneStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
		}
		// Same 260 and 200 as level 12: two stars for 160 to just under 220 seconds used.
		if (MainMenu.levelNo == 13 )
		{
			if(Timer1.my_time>260)
			{
				star1.SetActive (true);
				star2.SetActive (true);
				star3.SetActive (true);
				Debug.Log("3 star print & award 100 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+threeStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
			else if(Timer1.my_time>200 && Timer1.my_time<=260)
			{
				star1.SetActive (true);
				star2.SetActive (true);
				star3.SetActive (false);
				Debug.Log("2 star print & award 50 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+twoStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
			else if(Timer1.my_time<=200)
			{
				star1.SetActive (true);
				star2.SetActive (false);
				star3.SetActive (false);
				Debug.Log("1 star print & award 25 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+oneStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
		}
		// The lower threshold rises to 220 here, which narrows the two-star band to 40 seconds of
		// remaining time.
		if (MainMenu.levelNo == 14 )
		{
			if(Timer1.my_time>260)
			{
				star1.SetActive (true);
				star2.SetActive (true);
				star3.SetActive (true);
				Debug.Log("3 star print & award 100 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+threeStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
			else if(Timer1.my_time>220 && Timer1.my_time<=260)
			{
				star1.SetActive (true);
				star2.SetActive (true);
				star3.SetActive (false);
				Debug.Log("2 star print & award 50 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+twoStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
			else if(Timer1.my_time<=220)
			{
				star1.SetActive (true);
				star2.SetActive (false);
				star3.SetActive (false);
				Debug.Log("1 star print & award 25 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+oneStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
		}
		// With a lower threshold of 230, 240 left gives two stars and 225 left gives one.
		if (MainMenu.levelNo == 15 )
		{
			if(Timer1.my_time>260)
			{
				star1.SetActive (true);
				star2.SetActive (true);
				star3.SetActive (true);
				Debug.Log("3 star print & award 100 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+threeStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
			else if(Timer1.my_time>230 && Timer1.my_time<=260)
			{
				star1.SetActive (true);
				star2.SetActive (true);
				star3.SetActive (false);
				Debug.Log("2 star print & award 50 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+twoStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
			else if(Timer1.my_time<=230)
			{
				star1.SetActive (true);
				star2.SetActive (false);
				star3.SetActive (false);
				Debug.Log("1 star print & award 25 coins");
				total=PlayerPrefs.GetInt("coins");
				total=total+oneStarCoins;
				PlayerPrefs.SetInt("coins",total);
				Coin.text=total.ToString();
			}
		}	
	}
}
