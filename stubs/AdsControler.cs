// Stand-in for the ad service: shows no ads, only logs each request, as the service can't be had here.
using UnityEngine;

public class AdsControler {
	public static void RequesInterstitial_Android(){
		Debug.Log("ads: interstitial requested");
	}

	public static void ShowInterstitialOverGame_Android(){
		Debug.Log("ads: interstitial shown");
	}
}
