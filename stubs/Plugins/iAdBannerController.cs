// Stand-in for the iOS iAd plug-in's controller: banners and interstitials that load at once; each call prints one line.
using System;
using System.Collections.Generic;
using UnityEngine;

public class iAdBannerController {

	internal static iAdBannerController Current;

	internal List<iAdBanner> Banners = new List<iAdBanner>();
	internal int Last_Banner_Id;
	internal bool Interstitial_Loaded;

	public event Action InterstitialAdDidLoadAction;

	public static iAdBannerController instance {
		get {
			if (Current == null) {
				Current = new iAdBannerController();
			}
			return Current;
		}
	}

	// A new banner loads at once and shows.
	public iAdBanner CreateAdBanner(TextAnchor Anchor) {
		Last_Banner_Id += 1;
		iAdBanner Banner = new iAdBanner(Last_Banner_Id);
		Banners.Add(Banner);
		Host.Print("iAd: banner " + Banner.id + " created at " + Anchor);
		return Banner;
	}

	// The banner with that id, or a new one at the bottom centre if there is none.
	public iAdBanner GetBanner(int id) {
		foreach (iAdBanner Banner in Banners) {
			if (Banner.id == id) {
				Host.Print("iAd: banner " + id + " found");
				return Banner;
			}
		}
		return CreateAdBanner(TextAnchor.LowerCenter);
	}

	public void DestroyBanner(int id) {
		Banners.RemoveAll(Banner => Banner.id == id);
		Host.Print("iAd: banner " + id + " destroyed");
	}

	public void LoadInterstitialAd() {
		Interstitial_Loaded = true;
		Host.Print("iAd: interstitial loaded");
		if (InterstitialAdDidLoadAction != null) {
			InterstitialAdDidLoadAction();
		}
	}

	public void ShowInterstitialAd() {
		if (Interstitial_Loaded) {
			Interstitial_Loaded = false;
			Host.Print("iAd: interstitial shown");
		} else {
			Host.Print("iAd: interstitial not loaded");
		}
	}
}
