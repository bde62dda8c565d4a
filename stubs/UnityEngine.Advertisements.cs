// Stand-in for the Unity Ads plug-in (UnityEngine.Advertisements): no ad server, so once initialised an ad is
// always at hand; each call says on standard output what it did.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool initialized;

		public static void Initialize (string appId, bool testMode)
		{
			Console.WriteLine ("[Advertisement] Initialize " + appId);
			initialized = true;
		}

		public static bool isReady ()
		{
			return initialized;
		}

		public static void Show (string zoneId)
		{
			Console.WriteLine ("[Advertisement] Show " + zoneId);
		}
	}
}
