/*
 * When enabled, raises the saved "levels" value to levelNo + 1 if it is lower, and never lowers
 * it.
 */
using UnityEngine;

public class levelunlock : MonoBehaviour {

	void OnEnable()
	{
		if (PlayerPrefs.GetInt ("levels") < MainMenu.levelNo + 1) 
		{
			PlayerPrefs.SetInt ("levels", MainMenu.levelNo + 1);
		}
	}
	void OnDisable()
	{
		
	}

}
