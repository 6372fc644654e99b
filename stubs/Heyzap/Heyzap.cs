// Stand-in for the Heyzap ads SDK: no ad service is rebuilt. Start fetches an interstitial, as the
// SDK does by itself; a fetched ad is ready, and showing a ready one prints "[ads] ... shown" and
// uses it up.
using UnityEngine;

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;
		public static void Start(string publisherId, int options) { HZInterstitialAd.ready = true; }
	}

	public static class HZVideoAd
	{
		internal static bool ready;
		public static void Fetch() { ready = true; }
		public static bool IsAvailable() { return ready; }
		public static void Show()
		{
			if (ready)
				Engine.Print("[ads] video shown");
			ready = false;
		}
	}

	public static class HZInterstitialAd
	{
		internal static bool ready;
		public static void Show()
		{
			if (ready)
				Engine.Print("[ads] interstitial shown");
			ready = false;
		}
	}
}
