/*
 * Stand-in for the Google Mobile Ads (AdMob) Unity plugin, namespace GoogleMobileAds.Api: only the
 * members the game calls. It shows nothing: it logs what AdMob would show and answers the way the
 * service does, a frame later (Engine.Later), never inside the call that asked. Enums.cs and the
 * Common interfaces in src/ are the plugin's own shipped files and are not repeated here.
 */
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class MobileAds
	{
		public static void Initialize(string appId)
		{
			Debug.Log("AdMob: initialized with app id " + appId);
		}
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize("SmartBanner");
		public static readonly AdSize MediumRectangle = new AdSize("MediumRectangle");

		readonly string name;

		AdSize(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public enum AdPosition
	{
		Top,
		Bottom
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class Reward : EventArgs
	{
		public string Type { get; set; }
		public double Amount { get; set; }
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}

	/// <summary>
	/// Visible from the start, as AdMob shows a banner as soon as it loads; Hide and Show toggle it.
	/// </summary>
	public class BannerView
	{
		readonly string adUnitId;
		readonly AdSize size;
		readonly AdPosition position;
		bool loaded;
		bool visible = true;

		public BannerView(string adUnitId, AdSize size, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.size = size;
			this.position = position;
		}

		public void LoadAd(AdRequest request)
		{
			Engine.Later(delegate {
				loaded = true;
				Log();
			});
		}

		public void Show()
		{
			visible = true;
			Log();
		}

		public void Hide()
		{
			visible = false;
			Log();
		}

		void Log()
		{
			if (loaded)
				Debug.Log("AdMob: banner " + adUnitId + " (" + size + ", " + position + ") " + (visible ? "shown" : "hidden"));
		}
	}

	public class InterstitialAd
	{
		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<EventArgs> OnAdClosed;

		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			Engine.Later(delegate {
				loaded = true;
				if (OnAdLoaded != null)
					OnAdLoaded(this, EventArgs.Empty);
			});
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			if (!loaded) {
				Debug.Log("AdMob: interstitial " + adUnitId + " is not loaded, nothing shown");
				return;
			}
			loaded = false;
			Debug.Log("AdMob: shows interstitial " + adUnitId);
			Engine.Later(delegate {
				if (OnAdClosed != null)
					OnAdClosed(this, EventArgs.Empty);
			});
		}
	}

	/// <summary>
	/// One per app, as in AdMob; Engine.Reset drops it with its handlers. UnitReward is what the ad
	/// unit grants (set on AdMob's side for a real unit).
	/// </summary>
	public class RewardBasedVideoAd
	{
		static RewardBasedVideoAd instance;

		static RewardBasedVideoAd()
		{
			Engine.OnReset += delegate { instance = null; };
		}

		public static RewardBasedVideoAd Instance {
			get {
				if (instance == null)
					instance = new RewardBasedVideoAd();
				return instance;
			}
		}

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdStarted;
		public event EventHandler<Reward> OnAdRewarded;
		public event EventHandler<EventArgs> OnAdClosed;

		public Reward UnitReward = new Reward { Type = "coins", Amount = 1 };

		string adUnitId;
		bool loaded;

		RewardBasedVideoAd()
		{
		}

		public void LoadAd(AdRequest request, string adUnitId)
		{
			this.adUnitId = adUnitId;
			Engine.Later(delegate {
				if (string.IsNullOrEmpty(adUnitId)) {
					if (OnAdFailedToLoad != null)
						OnAdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = "Invalid request: no ad unit id" });
					return;
				}
				loaded = true;
				if (OnAdLoaded != null)
					OnAdLoaded(this, EventArgs.Empty);
			});
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			if (!loaded) {
				Debug.Log("AdMob: rewarded video is not loaded, nothing shown");
				return;
			}
			loaded = false;
			Debug.Log("AdMob: shows rewarded video " + adUnitId);
			Reward reward = new Reward { Type = UnitReward.Type, Amount = UnitReward.Amount };
			Engine.Later(delegate {
				if (OnAdOpening != null)
					OnAdOpening(this, EventArgs.Empty);
				if (OnAdStarted != null)
					OnAdStarted(this, EventArgs.Empty);
				if (OnAdRewarded != null)
					OnAdRewarded(this, reward);
				if (OnAdClosed != null)
					OnAdClosed(this, EventArgs.Empty);
			});
		}
	}
}
