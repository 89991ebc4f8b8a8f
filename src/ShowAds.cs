using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using ChartboostSDK;

/// <summary>
/// Shows the game's ads, each through its own network's SDK: Unity Ads videos, AdMob interstitials
/// and Chartboost interstitials.
/// </summary>
public class ShowAds {

	// The AdMob ad unit of the interstitial; the published game sets its own account's here.
	const string admobInterstitialId = "admob-interstitial-unit-id";

	static ShowAds instance;

	InterstitialAd interstitial;

	public static ShowAds Instance {
		get {
			if (instance == null) {
				instance = new ShowAds ();
			}
			return instance;
		}
	}

	public void ShowUnityAd () {
		Advertisement.Show ();
	}

	/// <summary>
	/// Loads a new interstitial, so the next show has an ad ready.
	/// </summary>
	public void InitializeAdmobInterstitial () {
		interstitial = new InterstitialAd (admobInterstitialId);
		interstitial.LoadAd (new AdRequest ());
	}

	/// <summary>
	/// The interstitial is loaded before its first show.
	/// </summary>
	public void ShowAdmobInterstitial () {
		if (interstitial == null) {
			InitializeAdmobInterstitial ();
		}
		interstitial.Show ();
	}

	public void ShowChartboost () {
		Chartboost.showInterstitial (CBLocation.Default);
	}
}
