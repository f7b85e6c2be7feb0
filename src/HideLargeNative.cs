/*
 * Hides the native ad when this object is disabled or destroyed; destroying an active object runs
 * both handlers.
 */
using UnityEngine;

public class HideLargeNative : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnDisable(){
		AdsManager.Instance.hideAdvancedNativeAd ();
	}
	void OnDestroy(){
		AdsManager.Instance.hideAdvancedNativeAd ();
	}
}
