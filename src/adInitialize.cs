/*
 * Sets up the ad networks and forwards calls to the shared AdsManager. Awake resets the time scale
 * and, on the first run only, passes each ID set in the inspector to the matching AdsManager setup
 * call. The other public methods are thin wrappers that buttons or other scripts can call.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Security.Cryptography;
using GoogleMobileAds.Api;

public class adInitialize : MonoBehaviour
{
	[SerializeField]
	private string BannerId;
	[SerializeField]
	private string InterstitialId;
	[SerializeField]
	private string AdvancedNativeID;
	[SerializeField]
	private string unityid;
	[SerializeField]
	private string heyzappid;
	[SerializeField]
	private string admobRewardedVideo;

	void Awake ()
	{
		// This runs on every Awake, before the one-time check, so each scene that holds this
		// component starts at normal speed.
		Time.timeScale = 1.0f;

		// initializeOnce is static, so it keeps its value across scene loads, and later copies of
		// this component skip the ad setup.
		if (initializeOnce) {
			initializeOnce = false; 
			AdsManager.BannerAtLeft = true;
			AdsManager.Instance.initAdmobBanner (BannerId);
			AdsManager.Instance.initAdmobInterstitial (InterstitialId);
			AdsManager.Instance.InitUnityadd (unityid);
			AdsManager.Instance.InitHeyzap (heyzappid);
			AdsManager.Instance.RequestRewardBasedVideo (admobRewardedVideo);
		}
	}

    #region MyRegion

    public static bool initializeOnce = true;

	public void hideInterstitial ()
	{
		AdsManager.Instance.HideAdmobInterstitial ();
	}




	public void requestAdmobRewarded ()
	{
	}


	public void showAdvancedNative ()
	{
		AdsManager.Instance.showAdvancedNativeAd ();
	}
	public void hideAdvancedNative ()
	{
		AdsManager.Instance.hideAdvancedNativeAd ();
	}
	public void showAdmobRewarded ()
	{
		AdsManager.Instance.ShowRewardBasedVideo ();
	}
	public void showAdmobBanner ()
	{
		AdsManager.Instance.showBanner ();
	}
    #endregion

    #region MyRegion2
    public string smallNativeID;
    public string mediumNativeID;
    public string largeNativeID;

    public AdPosition smallNativePosition;
    public AdPosition mediumNativePosition;
    public AdPosition largeNativePosition;

    public int smallheight = 80;
    public int smallwidth = 280;

    public int mediumheight = 132;
    public int mediumwidth = 280;

    public int largeheight = 250;
    public int largewidth = 280;

    public void hideLargeNativeAd()
    {
        AdsManager.Instance.hideLargeNativeAd();
        print("hide large native ad");
    }

    #endregion

    public void hideAdmobBanner ()
	{
		AdsManager.Instance.hideBanner ();
	}

	public void showAdmobInterstitial ()
	{
		AdsManager.Instance.ShowInterstitail ();
	}

	public void showUnityAD ()
	{

		AdsManager.Instance.ShowUnityADS ();
	}

	public void showHeyzap ()
	{
		AdsManager.Instance.heyzapShow ();
	}

	public void showTestSuite ()
	{
	}
}
