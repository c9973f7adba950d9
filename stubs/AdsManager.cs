// Stand-in for the ad service, which is not rebuilt here: each call only logs what it would show
// or hide.
using UnityEngine;

public class AdsManager
{
	public static void ShowAd()
	{
		Debug.Log("ad: interstitial shown");
	}
	public static void ShowBannerAd()
	{
		Debug.Log("ad: banner shown");
	}
	public static void HideBannerAd()
	{
		Debug.Log("ad: banner hidden");
	}
}
