using UnityEngine;

/// <summary>
/// The game's iAd banner, created at the bottom centre, and the interstitial.
/// </summary>
public class Pellelix_iOS_iAds : MonoBehaviour {

	iAdBanner My_Banner;

	public void iAd_Banner_Create() {
		My_Banner = iAdBannerController.instance.CreateAdBanner(TextAnchor.LowerCenter);
	}

	public void iAd_Banner_Destory() {
		if (My_Banner != null) {
			iAdBannerController.instance.DestroyBanner(My_Banner.id);
			My_Banner = null;
		}
	}

	public void iAd_Load_Interstitia() {
		iAdBannerController.instance.LoadInterstitialAd();
	}

	public void iAd_Show_Interstitia() {
		iAdBannerController.instance.ShowInterstitialAd();
	}
}
