/*
 * Hides the LevelsPanel children from index 15 up to the saved "levels" value plus 13; for
 * example, a value of 4 hides children 15 to 17.
 */
using UnityEngine;

public class level_image : MonoBehaviour {

	public GameObject LevelsPanel;

	void Start () 
	{
		Unlock(PlayerPrefs.GetInt("levels"));
	}
	
	void Update () 
	{
		
	}
	void Unlock(int levels)
	{
		for (int i = 2; i <=levels ; i++) 
		{
			LevelsPanel.transform.GetChild (i+13).gameObject.SetActive (false);
		}
	}
}
