/*
 * Plays a rewarded video, trying Unity Ads first and Heyzap second, and shows a notice when
 * neither network has a video ready. The requested id is kept in rewardId so that each network's
 * completion callback knows which reward to write to PlayerPrefs. Start must run first to fetch a
 * Heyzap video and register its listener. Update hides the object after two cash rewards.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using Heyzap;
using System.Diagnostics;
using GoogleMobileAds.Api;
using System;

public class HezapIncentivizedAD : MonoBehaviour
{

	string zoneId = "rewardedVideoZone";
	string rewardId;

	public GameObject CloseInApp;
	public GameObject VideoNotAvail;

	RewardBasedVideoAd rewardBasedVideo;

	int cashRewardCount = 0;
	public GameObject self;

	void Start ()
	{					

		HZIncentivizedAd.Fetch ();


		// Heyzap reports results as state strings, and only a fully watched video grants the
		// reward that rewardId selects.
		HZIncentivizedAd.AdDisplayListener listener = delegate(string adState, string adTag) {
			
			if (adState.Equals ("incentivized_result_complete")) {
				// The user has watched the entire video
				GrantReward ();
			}

			if (adState.Equals ("incentivized_result_incomplete")) {
				// The user did not watch the entire video and, if currency is being rewarded, should not be given any.
			
			}
		};
		HZIncentivizedAd.SetDisplayListener (listener);
	}

	void Update ()
	{
		
			// The check needs exact equality, so the object hides once the second cash reward
			// arrives from either network.
			if (cashRewardCount == 2) {

				if (self) {

					self.SetActive (false);
				}
			}
			
	}

	// Writes the reward that rewardId selects; both networks' callbacks call it.
	void GrantReward ()
	{
		if (rewardId == "CarUnlock") {
			PlayerPrefs.SetInt ("IS_CAR2_LOCKED", 1);
		} else if (rewardId == "GetRevive") {
			PlayerPrefs.SetInt ("REVIVE_PICKUP_NUMBERS", PlayerPrefs.GetInt ("REVIVE_PICKUP_NUMBERS", 0) + 1);
			if (CloseInApp != null) {
				CloseInApp.SetActive (false);
			}
			print ("heyzap menui wala");

		} else if (rewardId == "cash") {
			// Adds 1000 cash, so 2500 becomes 3500, and counts the grant for Update.
			PlayerPrefs.SetInt ("TOTAL_CASH", PlayerPrefs.GetInt ("TOTAL_CASH", 0) + 1000);
			cashRewardCount++;
		}
	}

	//Public Functions
	public void ShowMediationIncentivisedVideoAd (string id)
	{
		PlayerPrefs.SetString ("vid", id);
		PlayerPrefs.Save ();
		// Heyzap is used only when Unity Ads has nothing ready.
		if (Advertisement.IsReady ()) {        
			unityRewardedVideo ();
			rewardId = id;
		} else if (HZIncentivizedAd.IsAvailable ()) {
			HZIncentivizedAd.Show ();
			VideoNotAvail.SetActive (false);
			rewardId = id;
		} else {
			
			VideoNotAvail.SetActive (true);
		
		}
	
	}

	public void unityRewardedVideo ()
	{
		if (Advertisement.IsReady ()) {
			ShowOptions options = new ShowOptions {
				resultCallback = result => {
					UnityEngine.Debug.Log (result.ToString ());
					// Only a finished view grants anything: the reward that rewardId selects, as
					// through Heyzap.
					if (result == ShowResult.Finished) {
						UnityEngine.Debug.Log ("Watched full Video . Result was :: " + result);
						GrantReward ();
					} else {
						UnityEngine.Debug.Log ("No award given. Result was :: " + result);
					}
				}
			};        
			Advertisement.Show (zoneId, options);

		} else {
			UnityEngine.Debug.Log ("UnityAD Failed to Fetch");
		}
	}
}
