/*
 * Holds the ad unit IDs and support details as static strings, and starts the ad networks once: on
 * Android, the first LoadAdNetworks call initializes Unity Ads, creates the banner and
 * interstitial singletons, and clears GameConstants.videoAdShown.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AdNetworkID_Android
{
	public static string AD_MOB_ID = "YOUR_ADMOB_BANNER_UNIT_ID";
	public static string AD_MOB_INTERSTITIAL_ID =  "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";
	public static string HEYZAP_PUBLISHER_ID =  "YOUR_HEYZAP_PUBLISHER_ID";
	public static string EMAIL_SUBJECT = "City Bus Simulator 3D";
	public static string EMAIL_VERSION = "1.0.3";
	public static string EMAIL_ID = "support@gamestudio.example";
	public static string PACKAGE_NAME = "com.example.suv.truck.cargo.pickup";

	/// <summary>
	/// Set only on Android, so on other platforms it stays false and every call does nothing.
	/// </summary>
	static bool loaded;
	public static void LoadAdNetworks()
	{
        if (!loaded)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                loaded = true;
                Debug.Log("LoadAdNetworks called");
                Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
                AdmobBanner.instance();
                AdmobInterstitial.instance();

                GameConstants.videoAdShown = false;

            }
        }
	}
}
