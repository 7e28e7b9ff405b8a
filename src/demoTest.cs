/*
 * Button handlers that request large and small native ads through AdsManager.
 */
using UnityEngine;

public class demoTest : MonoBehaviour
{
	
// Use this for initialization
	void Start ()
	{
		}
	

	public void NativeLarge()
	{
		AdsManager.Instance.nativeadd();
	}

	public void NativeSmall()
	{
		AdsManager.Instance.ShownativeaddsmallTopLeft();
	}

}
