// Stand-in for the MoPub ad service (not the service): no ads are fetched or drawn. It reports
// what a player would see as "[ad] ..." lines: the banner shown, an interstitial loaded, and a
// loaded interstitial shown, once for each load. The unit ids are placeholders.
using System.Collections.Generic;
using UnityEngine;

public enum MoPubAdPosition { BOTTOM }

public static class MoPubAds
{
	public const string _RemoveAdPrefs = GameConstants.remove_Ads_Preference_Tag;
	public const string _bannerAdUnitId = "banner-unit-placeholder";
	public const string _interstitialOnStartId = "interstitial-on-start-placeholder";
	public const string _interstitialOnGpEndId = "interstitial-on-gameplay-end-placeholder";
	static readonly HashSet<string> loaded = new HashSet<string>();

	public static void initBanner(string adUnitId, MoPubAdPosition position)
	{
		Engine.Report("[ad] banner " + adUnitId + " shown at " + position);
	}

	public static void loadAd(string adUnitId)
	{
		loaded.Add(adUnitId);
		Engine.Report("[ad] interstitial " + adUnitId + " loaded");
	}

	public static void showAd(string adUnitId)
	{
		if(loaded.Remove(adUnitId))
			Engine.Report("[ad] interstitial " + adUnitId + " shown");
	}
}
