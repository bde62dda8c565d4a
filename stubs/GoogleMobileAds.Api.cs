// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api): no ad server, so LoadAd fills at once by
// raising AdLoaded; each call says on standard output what it did and for which ad unit.
using System;
using System.Collections.Generic;

#pragma warning disable 67
namespace GoogleMobileAds.Api
{
	public enum AdSize { SmartBanner }

	public enum AdPosition { Bottom }

	public class AdRequest
	{
		public const string TestDeviceSimulator = "SIMULATOR";
		List<string> testDevices = new List<string> ();
		List<string> keywords = new List<string> ();

		public override string ToString ()
		{
			return "test devices [" + string.Join (", ", testDevices) + "] keywords [" + string.Join (", ", keywords) + "]";
		}

		public class Builder
		{
			AdRequest request = new AdRequest ();

			public Builder AddTestDevice (string deviceId)
			{
				request.testDevices.Add (deviceId);
				return this;
			}

			public Builder AddKeyword (string keyword)
			{
				request.keywords.Add (keyword);
				return this;
			}

			public AdRequest Build ()
			{
				return request;
			}
		}
	}

	public class AdView
	{
		string adUnitId;
		public event EventHandler AdLoaded, AdFailedToLoad, AdOpened, AdClosing, AdClosed, AdLeftApplication;

		protected AdView (string adUnitId)
		{
			this.adUnitId = adUnitId;
			Say ("created");
		}

		protected void Say (string what)
		{
			Console.WriteLine ("[" + GetType ().Name + " " + adUnitId + "] " + what);
		}

		public void LoadAd (AdRequest request)
		{
			Say ("LoadAd " + request);
			if (AdLoaded != null)
				AdLoaded (this, EventArgs.Empty);
		}

		public void Show ()
		{
			Say ("Show");
		}
	}

	public class BannerView : AdView
	{
		/// <summary>
		/// Size and position are ignored here; the plug-in's banner uses them to size and place the
		/// ad.
		/// </summary>
		public BannerView (string adUnitId, AdSize adSize, AdPosition position) : base (adUnitId)
		{
		}

		public void Hide ()
		{
			Say ("Hide");
		}
	}

	public class InterstitialAd : AdView
	{
		public InterstitialAd (string adUnitId) : base (adUnitId)
		{
		}
	}
}
