/*
 * On start, when the ads flag is 0, shows the banner and hides the interstitial through the
 * AdsManager singleton.
 */
using UnityEngine;

public class staringADS : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
		
		if (PlayerPrefs.GetInt ("CAN_SHOW_ADS", 0) == 0) {
			AdsManager.Instance.showBanner();
			AdsManager.Instance.HideAdmobInterstitial();
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


		
	void ads(){
}

}
