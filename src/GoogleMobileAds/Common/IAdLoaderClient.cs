/*
 * The contract for a platform ad loader: LoadAd sends a request, and the outcome arrives through
 * one of the two events.
 */
using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	public interface IAdLoaderClient
	{
		event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

		event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		/// <summary>
		/// Loads the specified ad.
		/// </summary>
		void LoadAd(AdRequest request);
	}
}
