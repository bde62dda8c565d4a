using UnityEngine;

/// <summary>
/// The scenes' one way to the ads. The ads exist only on Android: elsewhere showing and hiding do nothing.
/// </summary>
public class AdNetwork {
	public static void loadAdNetwork () {
		AdNetworkID_Android.LoadAdNetworks ();
	}

	public static void showAdMob () {
		if (Application.platform == RuntimePlatform.Android)
			AdmobBanner.instance ().show ();
	}

	public static void hideAdmob () {
		if (Application.platform == RuntimePlatform.Android)
			AdmobBanner.instance ().hide ();
	}

	public static void showAdMobInterstitial () {
		if (Application.platform == RuntimePlatform.Android)
			AdmobInterstitial.instance ().show ();
	}
}
