/*
 * On start, asks the AdsManager singleton to run its rewardedUnityAdmob call.
 */
using UnityEngine;

public class rewardedAd : MonoBehaviour {
	// Use this for initialization

	void Start () {

		AdsManager.Instance.rewardedUnityAdmob ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
