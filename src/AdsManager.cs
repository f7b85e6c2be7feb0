/*
 * Keeps one ad controller across scenes and routes ad requests to AdMob, Unity Ads or Heyzap.
 * Callers first run the init methods with their IDs, because every show method uses the banners,
 * interstitial or rewarded video those set up. Most show methods try one network and fall back to
 * another when it has nothing ready. Finished rewarded videos from Unity Ads or AdMob grant the
 * reward named by the PlayerPrefs string vid. A closed ad triggers a fresh load so the next one is
 * ready.
 */
using UnityEngine;
using System;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
public class AdsManager : MonoBehaviour {
    private RewardBasedVideoAd rewardBasedVideo;

    /// <summary>
    /// Set by the first Awake or by the Instance lookup; later copies destroy themselves in Awake.
    /// </summary>
    static AdsManager _instance;

    InterstitialAd interstitial;

    BannerView bannerView;

    BannerView bannerView2;

    public static bool BannerAtLeft;


    /// <summary>
    /// Set when an interstitial was asked for before it had loaded. The OnAdLoaded handler then
    /// shows it once and clears the flag, and HideAdmobInterstitial cancels that pending show.
    /// </summary>
    bool showAdmobInsterstitial;

    public string admob_APPID;

    /// <summary>
    /// Kept so a reload after a close or a failed show can reuse the same ad unit.
    /// </summary>
    string rewardedVideoID;

    string temp;



    static Action<ShowResult> au;

    public static AdsManager Instance
    {
        get
        {
            // When accessed before any Awake has run, this searches the scene instead and keeps
            // the found object across scene loads.
            if (_instance == null)
            {
                _instance = FindObjectOfType<AdsManager>();
                DontDestroyOnLoad(_instance.gameObject);
            }
            return _instance;
        }
    }


    void Awake()
    {
        MobileAds.Initialize(admob_APPID);
        if (_instance == null)
        {
            _instance = this;
            DontDestroyOnLoad(this);
        }
        else if (this != _instance)
        {
            Destroy(gameObject);
        }

        MobileAds.Initialize(admob_APPID);
    }

    /// <summary>
    /// Both views load at once but are hidden straight away, so showBanner and showLargeAd later
    /// only toggle the visibility of ads already requested.
    /// </summary>
    public void initAdmobBanner(string admobID)
    {
        bannerView = new BannerView(admobID, AdSize.SmartBanner, AdPosition.Top);
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
        hideBanner();

        bannerView2 = new BannerView(admobID, AdSize.MediumRectangle, AdPosition.Bottom);
        request = new AdRequest.Builder().Build();
        bannerView2.LoadAd(request);
        hideLargeNativeAd();

    }

    public void showLargeAd()
    {
        print("show native ");
        bannerView2.Show();
    }
    public void hideLargeNativeAd()
    {

        print("hide native ");
        bannerView2.Hide();
    }

    public void showBanner()
    {
        bannerView.Show();
    }
    public void hideBanner()
    {
        bannerView.Hide();
    }
    public void HideAdmobInterstitial()
    {
        showAdmobInsterstitial = false;
    }

    public void showAdvancedNativeAd()
    {
        showLargeAd();
    }

    public void hideAdvancedNativeAd()
    {
        hideLargeNativeAd();
    }
    
    public void RequestRewardBasedVideo(string rewardedID)
    {
        rewardedVideoID = rewardedID;
        rewardBasedVideo = RewardBasedVideoAd.Instance;

        // Handlers are removed before being added because this method runs again after every
        // close. Without the removal each reload would stack another copy, and each view would run
        // the reward handler several times.
        rewardBasedVideo.OnAdLoaded -= HandleRewardBasedVideoLoaded;
        rewardBasedVideo.OnAdFailedToLoad -= HandleRewardBasedVideoFailedToLoad;
        rewardBasedVideo.OnAdOpening -= HandleRewardBasedVideoOpened;
        rewardBasedVideo.OnAdStarted -= HandleRewardBasedVideoStarted;
        rewardBasedVideo.OnAdRewarded -= HandleRewardBasedVideoRewarded;
        rewardBasedVideo.OnAdClosed -= HandleRewardBasedVideoClosed;
        
        // Called when an ad request has successfully loaded.
        rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
        // Called when an ad request failed to load.
        rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
        // Called when an ad is shown.
        rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
        // Called when the ad starts to play.
        rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
        // Called when the user should be rewarded for watching a video.
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        // Called when the ad is closed.
        rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;

        rewardBasedVideo.LoadAd(createAdRequest(),rewardedID);
    }

    private AdRequest createAdRequest()
    {
        return new AdRequest.Builder().Build();
    }

    /// <summary>
    /// Prefers Unity Ads, then a loaded AdMob video; if neither is ready, the player gets the
    /// not-available path instead.
    /// </summary>
    public void rewardedUnityAdmob()
    {
               if (Advertisement.IsReady())
           {
                showRewardedUnity();
           }

            else if (rewardBasedVideo.IsLoaded())
            {
                ShowRewardBasedVideo();
            }
            else
            {
             videoNotAvailableFtn();
            }
    }
    private void videoNotAvailableFtn()
    {
         print("video not available");

        // The not-available notice appears only in the Shop scene; elsewhere the miss is only
        // logged.
        if (Application.loadedLevelName.Equals("Shop"))
        {
            GameObject.Find("VideoAd").GetComponent<HezapIncentivizedAD>().VideoNotAvail.SetActive(true);
        }
    }

    public void ShowRewardBasedVideo()
    {
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
        }
        else
        {
            RequestRewardBasedVideo(rewardedVideoID);
            print("Reward based video ad is not ready yet.");
        }
    }

    public void initAdmobInterstitial(string interstitialID)
    {
        interstitial = new InterstitialAd(interstitialID);
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);

        interstitial.OnAdClosed += admobClosed;
        // The ad is shown as soon as it loads only if ShowInterstitail found it unloaded earlier,
        // which turns a miss into a delayed show.
        interstitial.OnAdLoaded += delegate (object sender, EventArgs args)
         {
             if (showAdmobInsterstitial)
             {
                 showAdmobInsterstitial = false;
                 interstitial.Show();
             }
         };

    }
    void admobClosed(object sender, System.EventArgs args)
    {
        print("interstitial closed.");
        // Reloading on close keeps an interstitial ready for the next ShowInterstitail.
        requestInterstitial();
    }
    void requestInterstitial()
    {
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }

    public void ShowInterstitail()
    {
        if (!interstitial.IsLoaded())
        {
            showAdmobInsterstitial = true;
            requestInterstitial();
        }
        else
            interstitial.Show();
    }

    public void InitUnityadd(string _unityid)
    {
        // Unity Ads is initialized only once; later calls with another ID change nothing.
        if (!Advertisement.isInitialized)
        {
            Advertisement.Initialize(_unityid);
        }
    }

    public void ShowUnityADS()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }

    // Use this for initialization
    public void InitHeyzap(string heyzapAD)
    {
        Heyzap.HeyzapAds.Start(heyzapAD, Heyzap.HeyzapAds.FLAG_NO_OPTIONS);

        Heyzap.HZInterstitialAd.Fetch();
    }

    public void heyzapShow()
    {
        Heyzap.HZInterstitialAd.Show();
        // Fetching right after showing queues the next Heyzap interstitial.
        Heyzap.HZInterstitialAd.Fetch();
    }

    public void showTestSuite()
    {
        Heyzap.HeyzapAds.ShowMediationTestSuite();
    }

    //Heyzap or Unity
    public void showHeyzapUnity()
    {
        // Heyzap is tried first, and Unity Ads is the fallback.
        if (Heyzap.HZInterstitialAd.IsAvailable())
        {
            heyzapShow();
        }
        else
        {
            Advertisement.Show();
        }
    }
    //Unity,Heyzap
    public void showUnityHeyzap()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else
        {
            heyzapShow();
        }
    }
    //Unity or Admob
    public void showUnityAdmob()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else
            ShowInterstitail();
    }
    
    public void showUnity()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }
    //Heyzap 
    public void showHeyzap()
    {
        if (Heyzap.HZInterstitialAd.IsAvailable())
        {
            heyzapShow();
        }

    }
    //Admob or Heyzap
    public void ShowAdmobHeyzap()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else
            heyzapShow();
        // A new interstitial is requested after either branch, including when Heyzap was shown and
        // the AdMob one was left unused.
        requestInterstitial();
    }
    
    //General UTILS

    void showRewardedUnity()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show("rewardedVideoZone", new ShowOptions
            {
                resultCallback = result =>
                {
                    Debug.Log(result.ToString());
                    // Only a Finished result grants a reward; skipped or failed views are just
                    // logged.
                    if (result == ShowResult.Finished)
                    {
                        Debug.Log("Watched full Video . Result was :: " + result);
                        // The PlayerPrefs string vid picks the reward, and any value other than
                        // these three grants nothing.
                        if (PlayerPrefs.GetString("vid").Equals("cash"))
                        {

                            // Adds 1000 to the stored cash, so 2500 becomes 3500; a missing key
                            // counts as 0.
                            PlayerPrefs.SetInt("TOTAL_CASH", PlayerPrefs.GetInt("TOTAL_CASH", 0) + 1000);

                        }
                        else if (PlayerPrefs.GetString("vid").Equals("CarUnlock"))
                        {
                            // Writes 1 to IS_CAR2_LOCKED whatever it held before.
                            PlayerPrefs.SetInt("IS_CAR2_LOCKED", 1);
                        }
                        else if (PlayerPrefs.GetString("vid").Equals("GetRevive"))
                        {
                            PlayerPrefs.SetInt("REVIVE_PICKUP_NUMBERS", PlayerPrefs.GetInt("REVIVE_PICKUP_NUMBERS",0) + 1);
                            // Also hides CloseInApp, which needs an object named VideoAd carrying
                            // HezapIncentivizedAD in the current scene.
                            GameObject.Find("VideoAd").GetComponent<HezapIncentivizedAD>().CloseInApp.SetActive(false);
                        }
                    }
                    else
                    {
                        Debug.Log("No award given. Result was :: " + result);
                    }
                }
            });
        }
        else
        {
            Debug.Log("UnityAD Failed to Fetch");
        }

    }



    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        Debug.Log("HandleRewardBasedVideoLoaded event received.");
        
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        Debug.Log(
            "HandleRewardBasedVideoFailedToLoad event received with message: "
                             + args.Message);
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        Debug.Log("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        Debug.Log("HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        Debug.Log("HandleRewardBasedVideoClosed event received");
        // Loads the next video with the stored ID so the following request can show at once.
        RequestRewardBasedVideo(rewardedVideoID);
    }

    /// <summary>
    /// Grants the same PlayerPrefs reward as the Unity Ads path. The type and amount AdMob reports
    /// are only logged, so cash always rises by 1000.
    /// </summary>
    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        string type = args.Type;
        double amount = args.Amount;
        Debug.Log(
            "HandleRewardBasedVideoRewarded event received for "
                        + amount.ToString() + " " + type);
        if (PlayerPrefs.GetString("vid").Equals("cash"))
        {

            PlayerPrefs.SetInt("TOTAL_CASH", PlayerPrefs.GetInt("TOTAL_CASH",0) + 1000);

        }
        else if (PlayerPrefs.GetString("vid").Equals("CarUnlock"))
        {
            PlayerPrefs.SetInt("IS_CAR2_LOCKED", 1);
        }
        else if (PlayerPrefs.GetString("vid").Equals("GetRevive"))
        {
            PlayerPrefs.SetInt("REVIVE_PICKUP_NUMBERS", PlayerPrefs.GetInt("REVIVE_PICKUP_NUMBERS",0) + 1);
            GameObject.Find("VideoAd").GetComponent<HezapIncentivizedAD>().CloseInApp.SetActive(false);
        }
    }
}
