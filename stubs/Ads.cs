// Plain stand-in for the ad services and their SDKs: no ad is shown, each call only logs its own name.
using System.Runtime.CompilerServices;
using UnityEngine;

namespace GoogleMobileAds { }
namespace GoogleMobileAds.Api { }
namespace UnityEngine.Advertisements { }

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager ();

	static void Ad ([CallerMemberName] string call = null) { Debug.Log ("ad: " + call); }

	public void ShowBannerAtTop () { Ad (); }
	public void HideBanner () { Ad (); }
	public void ShowInterstitial () { Ad (); }
	public void showapplovinHeyzapp () { Ad (); }
	public void showheyzappApplovinunity () { Ad (); }
	public void showHeyzappunity () { Ad (); }
	public void ShowUnityHeyzappapplovin () { Ad (); }
	public void ShownativeaddLargeBottomLeft () { Ad (); }
	public void DestroyNativeLargeBottomLeft () { Ad (); }
	public void nativeadd () { Ad (); }
	public void ShownativeaddsmallTopLeft () { Ad (); }
}
