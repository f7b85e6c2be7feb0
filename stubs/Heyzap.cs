/*
 * Stand-in for the Heyzap ads SDK, namespace Heyzap: only the members the game calls. It shows
 * nothing: a fetched ad is available a frame later, Show logs it and uses it up, and the
 * incentivized listener hears the result a frame after Show ("incentivized_result_complete", or
 * "incentivized_result_incomplete" when HZIncentivizedAd.NextViewerSkips was set for that video).
 */
using UnityEngine;

namespace Heyzap
{
	public class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;

		public static void Start(string publisherId, int options)
		{
			Debug.Log("Heyzap: started with publisher id " + publisherId);
		}

		public static void ShowMediationTestSuite()
		{
			Debug.Log("Heyzap: shows the mediation test suite");
		}
	}

	// A kind of ad: fetched, it is available a frame later, until it is shown. T keeps each kind's
	// own state.
	public class HZFetchedAd<T>
	{
		protected static bool available;

		static HZFetchedAd()
		{
			Engine.OnReset += delegate { available = false; };
		}

		public static void Fetch()
		{
			Engine.Later(delegate { available = true; });
		}

		public static bool IsAvailable()
		{
			return available;
		}
	}

	public class HZInterstitialAd : HZFetchedAd<HZInterstitialAd>
	{
		public static void Show()
		{
			if (!available) {
				Debug.Log("Heyzap: no interstitial fetched, nothing shown");
				return;
			}
			available = false;
			Debug.Log("Heyzap: shows an interstitial");
		}
	}

	public class HZIncentivizedAd : HZFetchedAd<HZIncentivizedAd>
	{
		public delegate void AdDisplayListener(string state, string tag);

		/// <summary>
		/// Stand-in setting: the viewer skips the next video shown (then it is cleared again).
		/// </summary>
		public static bool NextViewerSkips;

		static AdDisplayListener listener;

		static HZIncentivizedAd()
		{
			Engine.OnReset += delegate {
				listener = null;
				NextViewerSkips = false;
			};
		}

		public static void SetDisplayListener(AdDisplayListener displayListener)
		{
			listener = displayListener;
		}

		public static void Show()
		{
			if (!available) {
				Debug.Log("Heyzap: no incentivized video fetched, nothing shown");
				return;
			}
			available = false;
			string state = NextViewerSkips ? "incentivized_result_incomplete" : "incentivized_result_complete";
			NextViewerSkips = false;
			Debug.Log("Heyzap: shows an incentivized video");
			Engine.Later(delegate {
				if (listener != null)
					listener(state, "default");
			});
		}
	}
}
