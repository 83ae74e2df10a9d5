// Stand-ins for the ad services: Prime31's AdMob plug-in and Unity Ads. No ad network is
// reached; showing an ad prints a line.
namespace Prime31
{
	public static class AdMobAndroid
	{
		static bool ready;

		/// <summary>Makes one interstitial ready.</summary>
		public static void requestInterstital(string interstitialUnitId) { ready = true; }

		public static bool isInterstitalReady() { return ready; }

		/// <summary>Shows the ready interstitial and uses it up.</summary>
		public static void displayInterstital()
		{
			if (!ready) return;
			ready = false;
			UnityEngine.Debug.Log("AdMob interstitial shown");
		}

		internal static void Reset() { ready = false; }
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Show() { Debug.Log("Unity ad shown"); }
	}
}
