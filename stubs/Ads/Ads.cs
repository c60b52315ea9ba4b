// Stand-in for the ad services (banner, interstitial and rewarded video); no network, no ads shown.
using UnityEngine;

public static class AdmobInfo
{
	// Stays empty: no interstitial ever loads here.
	public static string IsAdInterstitial = string.Empty;
}

public class AdmobAd
{
	public enum BannerAdType
	{
		SmartBanner
	}

	public enum AdLayout
	{
		Bottom
	}

	static readonly AdmobAd instance = new AdmobAd();

	public static AdmobAd Instance()
	{
		return instance;
	}

	public void Init(string bannerUnitId, string interstitialUnitId)
	{
	}

	public void LoadBannerAd(BannerAdType type, AdLayout layout, int offsetX, int offsetY, bool isTest)
	{
	}

	public void LoadInterstitialAd(bool isHidden)
	{
	}

	public void ShowInterstitialAd()
	{
	}

	public void HideBannerAd()
	{
	}
}

public static class UnityAdsInfo
{
	public static string Ads_Flow = string.Empty;
}

public class UnityADS : MonoBehaviour
{
	// A rewarded video is always ready, and is reported watched at once.
	public bool IsReady()
	{
		return true;
	}

	public void ShowRewardedAd()
	{
		UnityAdsInfo.Ads_Flow = "ShowAds_OK";
	}
}
