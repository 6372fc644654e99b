// Stand-in for the Google Mobile Ads demo script that the game calls for interstitials: no ad
// service is rebuilt. A requested interstitial is ready; showing it prints
// "[ads] interstitial shown" and uses it up.
using UnityEngine;

public static class GoogleMobileAdsDemoScript
{
	internal static bool ready;
	public static void RequestInterstitial() { ready = true; }
	public static void ShowInterstitial()
	{
		if (ready)
			Engine.Print("[ads] interstitial shown");
		ready = false;
	}
}
