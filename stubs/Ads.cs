// Stand-ins for the ad SDKs that ShowAds calls, ad services that are not rebuilt here: Unity Ads
// (UnityEngine.Advertisements), AdMob (GoogleMobileAds.Api) and Chartboost (ChartboostSDK). Each
// prints a line where its ad would be shown.
using UnityEngine;

namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static void Show () {
			Debug.Log ("ad: Unity Ads video");
		}
	}
}

namespace GoogleMobileAds.Api {
	public class AdRequest {
	}

	public class InterstitialAd {
		bool loaded;

		public InterstitialAd (string adUnitId) {
		}

		public void LoadAd (AdRequest request) {
			loaded = true;
		}

		// Shows only a loaded ad, and each load serves one show.
		public void Show () {
			if (loaded) {
				loaded = false;
				Debug.Log ("ad: AdMob interstitial");
			}
		}
	}
}

namespace ChartboostSDK {
	public class CBLocation {
		public static readonly CBLocation Default = new CBLocation ();
	}

	public static class Chartboost {
		public static void showInterstitial (CBLocation location) {
			Debug.Log ("ad: Chartboost interstitial");
		}
	}
}
