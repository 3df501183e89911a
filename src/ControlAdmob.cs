/*
 * Keeps an AdMob interstitial cycle alive across scene loads. It requests an ad at start, on the
 * first-call message and on pause. It shows each ad as soon as the plugin's static loaded event
 * fires.
 */
using UnityEngine;

public class ControlAdmob : MonoBehaviour {

	public string AD_UNIT_ID = "YOUR_AD_UNIT_ID";
	public string INTERSTIAL_ID = "YOUR_INTERSTITIAL_ID";

	
	
	public bool hidden = true;


	private AdMobPlugin admob;

	
	public void Awake ()
	{
		DontDestroyOnLoad( this );
	}

	public void Start () {
		admob = GetComponent< AdMobPlugin >();
		admob.RequestInterstitial(); 
	}

	public void OnCallFirstInterstitial(){
		admob.RequestInterstitial();
	}

	public void OnEnable ()
	{
		AdMobPlugin.InterstitialLoaded += HandleInterstitialLoaded;
	}
	
	public void OnDisable ()
	{
		// The event is static, so this handler stays attached after disable unless removed here.
		AdMobPlugin.InterstitialLoaded -= HandleInterstitialLoaded;
	}


	public void HandleInterstitialLoaded ()
	{
		admob.ShowInterstitial();
	}


	public void OnCallAdmobWhenPause(){
		admob.RequestInterstitial();
	}

	private float currentTime;
	void Update () {
	}

}
