using UnityEngine;

public class level_image : MonoBehaviour {

	public GameObject LevelsPanel;

	void Start () 
	{
		int myvar = PlayerPrefs.GetInt("levels");
		Unlock(myvar);
	}
	
	void Update () 
	{
		
	}
	/// <summary>
	/// Hides a child from index 15 onward for each unlocked level from 2 up; with 0 or 1 saved
	/// nothing is hidden.
	/// </summary>
	void Unlock(int var)
	{
		for (int i = 2; i <=var ; i++) 
		{
			LevelsPanel.transform.GetChild (i+13).gameObject.SetActive (false);
		}
	}
}
