/*
 * Keeps one bottom smart banner alive across scenes. The instance comes either from instance() or
 * from a scene object's Awake. Whichever runs first becomes _instance, builds the BannerView and
 * starts loading it, and any later scene copy destroys its game object. show and hide only toggle
 * the view, so instance() must have run before them, as LoadAdNetworks does.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobBanner : MonoBehaviour {

	public static AdmobBanner _instance = null;
	public static AdmobBanner instance()
	{
		// The cast to object compares the raw reference and skips Unity's overloaded null check.
		if((object)_instance == null){
			_instance = new AdmobBanner();
			_instance.InstantiateBanner();
		}		
		return _instance;
	}

	private void Awake()
	{
		if ((object)_instance == null){
			_instance = this;
			_instance.InstantiateBanner();
			DontDestroyOnLoad (this);
		}
		else if (this != _instance){
			Destroy(this.gameObject);
		}
	}
	
	private BannerView bannerView;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	private void InstantiateBanner()
	{
		print ("[AdmobBanner]-> InstantiateBanner ()");
		this.bannerView = new BannerView(AdNetworkID_Android.AD_MOB_ID, AdSize.SmartBanner, AdPosition.Bottom);
		AdRequest request = new AdRequest.Builder()
			.AddTestDevice(AdRequest.TestDeviceSimulator)
				.AddTestDevice("YOUR_TEST_DEVICE_ID")
				.AddKeyword("unity")
				.Build();
		this.bannerView.LoadAd(request);
		this.bannerView.AdLoaded += this.HandleAdLoaded;
		this.bannerView.AdFailedToLoad += this.HandleAdFailedToLoad;
		this.bannerView.AdOpened += this.HandleAdOpened;
		this.bannerView.AdClosing += this.HandleAdClosing;
		this.bannerView.AdClosed += this.HandleAdClosed;
		this.bannerView.AdLeftApplication += this.HandleAdLeftApplication;
	}
	
	public void HandleAdLoaded(object sender, System.EventArgs args)
	{
		print("HandleAdLoaded event received.");
	}
	
	public void HandleAdFailedToLoad(object sender, System.EventArgs args)
	{
		print ("HandleAdFailedToLoad event received.");
		// A failed load is retried at once with a plain request that has no test devices or
		// keyword, and this repeats on each failure.
		AdRequest request = new AdRequest.Builder().Build();
		this.bannerView.LoadAd (request);
	}
	
	public void HandleAdOpened(object sender, System.EventArgs args)
	{
		print("HandleAdOpened event received.");
	}
	
	public void HandleAdClosing(object sender, System.EventArgs args)
	{
		print("HandleAdClosing event received.");
	}
	
	public void HandleAdClosed(object sender, System.EventArgs args)
	{
		print("HandleAdClosed event received.");
	}
	
	public void HandleAdLeftApplication(object sender, System.EventArgs args)
	{
		print("HandleAdLeftApplication event received.");
	}
	
	public void show()
	{
		print ("[AdmobBanner]-> show ()");
		// bannerView stays null until InstantiateBanner has run.
		bannerView.Show ();
	}
	
	public void hide()
	{
		print ("[AdmobBanner]-> hide ()");
		bannerView.Hide ();
	}
}
