// Stand-in for the game's ad manager (ShowAds) and Unity Ads (UnityEngine.Advertisements): no ads are shown,
// each call only writes an `ad KIND` output line.
using UnityEngine;

public class ShowAds
{
	public static ShowAds Instance { get; } = new ShowAds();

	public void ShowAdmobInterstitial() => Engine.Log("ad", "admob");
	public void InitializeAdmobInterstitial() => Engine.Log("ad", "admob-load");
	public void ShowChartboost() => Engine.Log("ad", "chartboost");
	public void ShowUnityAd() => UnityEngine.Advertisements.Advertisement.Show();
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Show() => Engine.Log("ad", "unity");
	}
}
