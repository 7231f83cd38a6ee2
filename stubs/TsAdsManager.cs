// Stand-in for the ad and store-rating services: each call only writes a line naming itself;
// nothing is shown or opened.
using UnityEngine;

public static class TsAdsManager {
	public static void ShowUnityAd() { Debug.Log("TsAdsManager.ShowUnityAd"); }
	public static void RateUs() { Debug.Log("TsAdsManager.RateUs"); }
	public static void HideAdmob() { Debug.Log("TsAdsManager.HideAdmob"); }
	public static void InitializeAdmobInterstitial() { Debug.Log("TsAdsManager.InitializeAdmobInterstitial"); }
	public static void VisibleAdmob() { Debug.Log("TsAdsManager.VisibleAdmob"); }
	public static void ShowAdmobInterstitial() { Debug.Log("TsAdsManager.ShowAdmobInterstitial"); }
	public static void ShowChartboost() { Debug.Log("TsAdsManager.ShowChartboost"); }
}
