// Stand-in for the Google mobile ads plug-in: banners by id and an interstitial, all loading at once; each call prints one line.
using UnityEngine;

public static class GoogleMobileAd {

	internal static int Last_Banner_Id;
	internal static bool Interstitial_Loaded;

	public static void Init(string adUnitId) {
		Host.Print("GoogleAd: Init " + adUnitId);
	}

	// A new banner loads at once and shows; the answer is its id, counted from 1.
	public static int CreateAdBanner(TextAnchor anchor) {
		Last_Banner_Id += 1;
		Host.Print("GoogleAd: banner " + Last_Banner_Id + " created at " + anchor);
		return Last_Banner_Id;
	}

	public static void ShowBanner(int id) {
		Host.Print("GoogleAd: banner " + id + " shown");
	}

	public static void DestroyBanner(int id) {
		Host.Print("GoogleAd: banner " + id + " destroyed");
	}

	public static void LoadInterstitialAd() {
		Interstitial_Loaded = true;
		Host.Print("GoogleAd: interstitial loaded");
	}

	public static void ShowInterstitialAd() {
		if (Interstitial_Loaded) {
			Interstitial_Loaded = false;
			Host.Print("GoogleAd: interstitial shown");
		} else {
			Host.Print("GoogleAd: interstitial not loaded");
		}
	}
}
