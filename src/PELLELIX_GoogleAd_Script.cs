using UnityEngine;

/// <summary>
/// The game's Google banner, at the bottom centre, and the interstitial.
/// </summary>
public class PELLELIX_GoogleAd_Script : MonoBehaviour {

	// 0 while there is no banner.
	int Banner_Id;

	public void Int_Google_Ads() {
		GoogleMobileAd.Init("YOUR_AD_UNIT_ID");
	}

	public void Start_Bammer() {
		Banner_Id = GoogleMobileAd.CreateAdBanner(TextAnchor.LowerCenter);
	}

	// Makes a banner if it was stopped.
	public void Show_Banner() {
		if (Banner_Id == 0) {
			Start_Bammer();
			return;
		}
		GoogleMobileAd.ShowBanner(Banner_Id);
	}

	public void Stop_Banner() {
		if (Banner_Id != 0) {
			GoogleMobileAd.DestroyBanner(Banner_Id);
			Banner_Id = 0;
		}
	}

	public void Load_Interstal() {
		GoogleMobileAd.LoadInterstitialAd();
	}

	public void Show_Interstal() {
		GoogleMobileAd.ShowInterstitialAd();
	}
}
