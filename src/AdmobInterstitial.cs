/*
 * Shows a full-screen interstitial on demand. As with the banner, one instance lives across
 * scenes, made by instance() or by a scene object's Awake, which creates the InterstitialAd and
 * hooks its events without loading anything. show() only requests an ad: HandleAdLoaded displays
 * it as soon as it arrives, and HandleAdFailedToLoad asks again. So each show call ends with the
 * ad appearing whenever a load succeeds.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobInterstitial : MonoBehaviour {

	public static AdmobInterstitial _instance = null;
	public static AdmobInterstitial instance()
	{
		if((object)_instance == null){
			_instance = new AdmobInterstitial();
			_instance.instantiateInterstitial();
		}		
		return _instance;
	}

	private void Awake()
	{
		if ((object)_instance == null)
		{
			_instance = this;
			_instance.instantiateInterstitial();
			DontDestroyOnLoad (this);
		}
		else if (this != _instance) 
		{
			Destroy(this.gameObject);
		}
	}
	
	/// <summary>
	/// Created once and reused, so each request loads a new ad into the same object.
	/// </summary>
	private InterstitialAd interstitial;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	private void instantiateInterstitial()
	{
		print ("[AdmobInterstitial]-> instantiateInterstitial ()");
		this.interstitial = new InterstitialAd (AdNetworkID_Android.AD_MOB_INTERSTITIAL_ID);
		this.interstitial.AdLoaded += this.HandleAdLoaded;
		this.interstitial.AdFailedToLoad += this.HandleAdFailedToLoad;
		this.interstitial.AdOpened += this.HandleAdOpened;
		this.interstitial.AdClosing += this.HandleAdClosing;
		this.interstitial.AdClosed += this.HandleAdClosed;
		this.interstitial.AdLeftApplication += this.HandleAdLeftApplication;
	}
	
	public void requestInterstitial()
	{
		print ("[AdmobInterstitial]-> requestInterstitial ()");
		AdRequest request = new AdRequest.Builder()
			.AddTestDevice(AdRequest.TestDeviceSimulator)
				.AddTestDevice("YOUR_TEST_DEVICE_ID")
				.AddKeyword("unity")
				.Build();
		this.interstitial.LoadAd(request);
	}
	
	public void HandleAdLoaded(object sender, System.EventArgs args)
	{
		print("[AdmobInterstitial]->HandleAdLoaded event received.");
		// Because the ad is shown here, any successful load, including a retry after a failure,
		// opens the ad immediately.
		interstitial.Show();
	}
	
	public void HandleAdFailedToLoad(object sender, System.EventArgs args)
	{
		print ("[AdmobInterstitial]->HandleAdFailedToLoad event received.");
		// Retries with the same test-device request each time a load fails, with no limit or
		// delay.
		requestInterstitial();
	}
	
	public void HandleAdOpened(object sender, System.EventArgs args)
	{
		print("[AdmobInterstitial]->HandleAdOpened event received.");
	}
	
	public void HandleAdClosing(object sender, System.EventArgs args)
	{
		print("HandleAdClosing event received.");
	}
	
	public void HandleAdClosed(object sender, System.EventArgs args)
	{
		print("[AdmobInterstitial]->HandleAdClosed event received.");
	}
	
	public void HandleAdLeftApplication(object sender, System.EventArgs args)
	{
		print("[AdmobInterstitial]->HandleAdLeftApplication event received.");
	}

	public void show()
	{
		requestInterstitial();
	}
	
}
