// Stand-ins for the ad SDKs (Unity Ads, the StartApp wrapper, Google Mobile Ads' interstitial):
// each call prints a line and shows nothing.
using System;

namespace UnityEngine.Advertisements {

	public static class Advertisement {
		public static void Initialize (string appId, bool testMode) {
			Console.WriteLine ("ad: Unity Ads initialised for " + appId);
		}

		public static void Show () {
			Console.WriteLine ("ad: Unity Ads shown");
		}
	}
}

namespace StartApp {

	public static class StartAppWrapper {
		public static void init () {
			Console.WriteLine ("ad: StartApp initialised");
		}

		public static void loadAd () {
			Console.WriteLine ("ad: StartApp ad loaded");
		}

		public static void showAd () {
			Console.WriteLine ("ad: StartApp ad shown");
		}
	}
}

namespace GoogleMobileAds.Api {

	public class InterstitialAd {
		string adUnitId;

		public InterstitialAd (string adUnitId) {
			this.adUnitId = adUnitId;
			Console.WriteLine ("ad: AdMob interstitial created for " + adUnitId);
		}

		public void Show () {
			Console.WriteLine ("ad: AdMob interstitial shown for " + adUnitId);
		}
	}
}
