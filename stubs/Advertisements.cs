// Stand-in for the ad SDK: the UnityEngine.Advertisements namespace that two scripts import and
// the AdsManager they call. It shows no ad; each request is logged. Not the SDK.
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
	}
}

public class AdsManager
{
	static AdsManager shared = new AdsManager();

	public static AdsManager SharedObject()
	{
		return shared;
	}

	public void ShowInterstitialAd()
	{
		Debug.Log("AdsManager.ShowInterstitialAd");
	}

	public void ShowChartboostInterstitial()
	{
		Debug.Log("AdsManager.ShowChartboostInterstitial");
	}

	public void HideBanner()
	{
		Debug.Log("AdsManager.HideBanner");
	}
}
