using UnityEngine;
using GoogleMobileAds.Api;
using Soomla;

/// <summary>
/// Loads the banner when it starts, unless the no-ads purchase was stored.
/// </summary>
public class BannerAdmob : MonoBehaviour {
	public static BannerView bannerView;

	void Start () {
		bannerView = new BannerView ();
		if (!AdsBought ())
			bannerView.LoadAd ();
	}

	// InAppEvents stores the no-ads purchase for a later launch.
	public static bool AdsBought () {
		return KeyValueStorage.GetValue ("MyCoffeeShopAddsBought") == "True";
	}
}
