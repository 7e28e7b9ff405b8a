/*
 * Pauses all audio while this object is enabled and resumes it when the object is disabled.
 */
using UnityEngine;

public class MusicOnOff : MonoBehaviour {
	

 public void OnEnable()
	{
		AudioListener.pause = true;
	}

	public void OnDisable()
	{
		AudioListener.pause = false;
	}
}
