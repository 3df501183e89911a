// Stand-in for the AdMob plug-in, an ad service that is not rebuilt here: a request "loads" one
// interstitial at once and raises InterstitialLoaded; showing it prints and counts it. No network.
using System;
using UnityEngine;

public class AdMobPlugin : MonoBehaviour {
	public static event Action InterstitialLoaded;

	/// <summary>How many interstitials were shown, for reading back.</summary>
	public int shownCount;
	private bool loaded;

	public void RequestInterstitial() {
		loaded = true;
		if (InterstitialLoaded != null) InterstitialLoaded();
	}

	public void ShowInterstitial() {
		if (!loaded) return;
		loaded = false;
		shownCount++;
		Console.WriteLine("AdMob stand-in: interstitial shown");
	}
}
