using UnityEngine;
using GoogleMobileAds.Api;

public class Admob : MonoBehaviour {

	/// <summary>
	/// Raised by LevelManager and Timer when a level is chosen, won or failed.
	/// </summary>
	public static bool showInterstitial;

	InterstitialAd interstitial;

	// Use this for initialization
	void Start () {
		interstitial = new InterstitialAd ("YOUR_ADMOB_INTERSTITIAL_ID");
	}
	
	// Update is called once per frame
	void Update () {
		// One interstitial each time the flag is raised, then the flag is lowered.
		if (showInterstitial) {
			interstitial.Show ();
			showInterstitial = false;
		}
	}
}
