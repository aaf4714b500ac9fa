using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Loads the interstitial when it starts, unless the no-ads purchase was stored.
/// </summary>
public class InterstAdmob : MonoBehaviour {
	public static InterstitialAd interstitial;

	void Start () {
		interstitial = new InterstitialAd ();
		if (!BannerAdmob.AdsBought ())
			interstitial.LoadAd ();
	}
}
