// Stand-in for AdMob; ads are not rebuilt here. An ad loaded or destroyed prints a line.
using System;

namespace GoogleMobileAds.Api {
	public class Ad {
		public bool loaded;
		public void LoadAd () { loaded = true; Console.WriteLine ("ad: " + GetType ().Name + " loaded"); }
		public void Destroy () { loaded = false; Console.WriteLine ("ad: " + GetType ().Name + " destroyed"); }
	}

	public class BannerView : Ad { }
	public class InterstitialAd : Ad { }
}
