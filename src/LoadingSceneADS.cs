/*
 * One second after Start, asks AdsManager for an interstitial when CAN_SHOW_ADS is 0.
 */
using UnityEngine;

public class LoadingSceneADS : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Invoke("ad",1f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void ad(){
		if (PlayerPrefs.GetInt ("CAN_SHOW_ADS", 0) == 0) {
			AdsManager.Instance.ShowInterstitail ();
		}
	}
}
