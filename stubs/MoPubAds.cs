// Stand-in for the MoPub ads plug-in (not the plug-in): no network and no real ads. It keeps
// whether the banner shows and which interstitials are loaded; showing one uses it up.
using System.Collections.Generic;
using UnityEngine;

public enum MoPubAdPosition { TopLeft }

public static class MoPubAds
{
	public static string _bannerAdUnitId = "banner";
	public static string _interstitialOnGpEndId = "interstitial-on-gameplay-end";
	public static string _interstitialOnExit = "interstitial-on-exit";
	public static string _interstitialOnSelectionId = "interstitial-on-selection";
	public static bool bannerShown;
	static readonly HashSet<string> loaded = new HashSet<string> ();

	public static void initBanner (string adUnitId, MoPubAdPosition position)
	{
	}

	public static void showBanner ()
	{
		bannerShown = true;
	}

	public static void hideBanner ()
	{
		bannerShown = false;
	}

	public static void loadAd (string adUnitId)
	{
		loaded.Add (adUnitId);
	}

	public static void showAd (string adUnitId)
	{
		if (loaded.Remove (adUnitId))
			Debug.Log ("Ad shown: " + adUnitId);
	}
}
