/*
 * Shows rewarded videos for a revive, trying Unity Ads first and Heyzap second. Start fetches a
 * Heyzap incentivized ad and registers a listener that, when a view completes, grants the reward
 * named by rewardId: a car flag, 1000 cash or one revive. showVideo sets rewardId to the revive reward,
 * then either hides the revive dialog, resets the fill image and plays an ad, or shows the
 * not-available panel when neither network is ready.
 */
using UnityEngine;
using Heyzap;
using System;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class videoAdControll : MonoBehaviour
{
	public GameObject videoNotAvailable;
	public GameObject reviveDialog;
	public Image  img;
	/// <summary>
	/// This is the reward key read by the Heyzap listener; in this class only showVideo sets it,
	/// always to "GetRevive".
	/// </summary>
	private string rewardId;
	void Start ()
	{
		Heyzap.HZIncentivizedAd.Fetch ();
	 

		// Set the listener for ad events
		HZIncentivizedAd.AdDisplayListener listener = delegate(string adState, string adTag)
		{
			if ( adState.Equals("incentivized_result_complete") )
			{
				if(rewardId == "CarUnlock")
					{
						PlayerPrefs.SetInt ("IS_CAR2_LOCKED", 1);
					}
				else if(rewardId == "cash")
					{
						PlayerPrefs.SetInt ("TOTAL_CASH", PlayerPrefs.GetInt ("TOTAL_CASH", 0) + 1000);
					}
				else if(rewardId == "GetRevive")
				{
					PlayerPrefs.SetInt ("REVIVE_PICKUP_NUMBERS", PlayerPrefs.GetInt ("REVIVE_PICKUP_NUMBERS", 0) + 1);
					print ("heyzap level wala");
				}
			}
			if ( adState.Equals("incentivized_result_incomplete") )
			{
			}
		};
		HZIncentivizedAd.SetDisplayListener (listener);     
	}
  
	public  void showVideo ()
	{
		rewardId = "GetRevive";
		if (Advertisement.IsReady ()) {
			videoNotAvailable.SetActive (false);
			unityRewardedVideo ();
			img.fillAmount = 1f;
			reviveDialog.SetActive (false);
		} else 
			if (HZIncentivizedAd.IsAvailable ()) {
				videoNotAvailable.SetActive (false);
				img.fillAmount = 1f;
				reviveDialog.SetActive (false);
				HZIncentivizedAd.Show ();
			} else {
				videoNotAvailable.SetActive (true);
			}
	}
	

	public void unityRewardedVideo(){
		if (Advertisement.IsReady()) {   
			
			Advertisement.Show ("rewardedVideoZone", new ShowOptions {
				resultCallback = result => {
				Debug.Log(result.ToString());
				if(result == ShowResult.Finished) {
						Debug.Log("Watched full Video . Result was :: "+result);
					// The Unity Ads reward is granted right here and does not use rewardId. Only
					// Finished counts; any other result gives nothing.
					PlayerPrefs.SetInt ("REVIVE_PICKUP_NUMBERS", PlayerPrefs.GetInt ("REVIVE_PICKUP_NUMBERS", 0) + 1);
					} else {
						Debug.Log("No award given. Result was :: "+result);
					}
				}
			});
		} else {
			Debug.Log ("UnityAD Failed to Fetch");
		}
	} 
}
