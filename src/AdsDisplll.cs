/*
 * Polls PlayerPrefs flags every frame and turns each set ad flag into ad calls. It clears each
 * flag before the calls, so each request is served once. LapCounterObjectiveMode writes the
 * level-complete and level-fail flags, and they are served only while IS_PAUSED is 1, which the
 * same outcome methods set.
 */
using UnityEngine;

public class AdsDisplll : MonoBehaviour
{
    private bool WaitForNextCall;

    void Awake()
    {

    }

    // Use this for initialization
    void Start()
    {
        WaitForNextCall = false;
    }

    // Update is called once per frame
    void Update()
    {
        // This request is served whether or not the game is paused.
        if (PlayerPrefs.GetInt("SHOW_BOTH_ADS", 0) == 1)
        {
            WaitForNextCall = false;
            PlayerPrefs.SetInt("SHOW_BOTH_ADS", 0);
            AdsManager.Instance.showHeyzapUnity();
            AdsManager.Instance.showAdvancedNativeAd();
        }
        if (PlayerPrefs.GetInt("IS_PAUSED", 0) == 1)
        {
            if (PlayerPrefs.GetInt("SHOW_PAUSE_ADS", 0) == 1)
            {
                WaitForNextCall = false;
                PlayerPrefs.SetInt("SHOW_PAUSE_ADS", 0);
                AdsManager.Instance.showHeyzapUnity();
                AdsManager.Instance.showAdvancedNativeAd();
            }
			if (PlayerPrefs.GetInt("levelComAds", 0) == 1)
			{
				WaitForNextCall = false;
				PlayerPrefs.SetInt("levelComAds", 0);
				AdsManager.Instance.showUnityAdmob();
				AdsManager.Instance.showAdvancedNativeAd();
			}
			if (PlayerPrefs.GetInt("levelFailAds", 0) == 1)
			{
				WaitForNextCall = false;
				PlayerPrefs.SetInt("levelFailAds", 0);
				AdsManager.Instance.showUnityHeyzap();
				AdsManager.Instance.showAdvancedNativeAd();
			}
		}

		// Sets WaitForNextCall when play is running outside the DummyMenu scene; any ad flag
		// served above clears it again.
		if (PlayerPrefs.GetInt("IS_PAUSED", 0) == 0 && WaitForNextCall == false && Application.loadedLevelName != "DummyMenu")
		{
			WaitForNextCall = true;
			if (PlayerPrefs.GetInt("CAN_SHOW_ADS", 0) == 0)
			{
            }
        }
    }


}
