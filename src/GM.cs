/*
 * Runs one gameplay scene: per-run setup, switching between screens, pausing, audio and scene
 * loading. Awake resets the per-run PlayerPrefs flags, picks a random car pattern, activates one
 * opponent car and may start the tutorial. Start then enables pausing and mutes the listeners.
 * Each Show* method activates one UI group, sets the screen flags, the time scale, audio and
 * IS_PAUSED, and writes ad flags for other code. Update maps Escape to pause or resume and shows
 * the progress of any asynchronous load started through LoadLevelAsyn.
 */
using UnityEngine;
using UnityEngine.UI;

public class GM : MonoBehaviour 
{
	public int currentLevel;

	public GameObject Car1;
	public GameObject Car2;
	public GameObject Car3;
	public GameObject Car4;
	public GameObject Car5;
	
	public GameObject PlayScreenObjects;
	public GameObject PauseScreenObjects;
	public GameObject LevelCompleteObjects;
	public GameObject LevelFailedObjects;
	public GameObject InAppObjects;

	/// <summary>
	/// After any Show* call exactly one of these flags is true. All start false, so Escape does
	/// nothing until a Show* method has run.
	/// </summary>
	bool Play_Screen;
	bool Pause_Screen;
	bool Level_Complete_Screen;
	bool Level_Failed_Screen;
	bool In_App_Screen;
	
	/// <summary>
	/// Non-null only while a load started by LoadLevelAsyn is being polled by Update.
	/// </summary>
	AsyncOperation loading_obj;
	
	public Text LoadingText;
	public GameObject LoadingObjects;
	
	
	public AudioListener MainCameraaListner;
	public AudioListener CrashCameraaListner;
	public GameObject AllSkidSounds;
	
	
	public GameObject TutorialUI;
	
	public GameObject SpeedEffect;
	public GameObject SlowEffect;
	
	public GameObject TruckUI;
	
	/// <summary>
	/// Static, so its value survives scene loads. Start sets it true; level complete, level failed
	/// and a "cannotPause" of 1 set it false.
	/// </summary>
	public static bool canPause;
	
	public GameObject ObjHelp;
	public GameObject SpeedText;
	
	
	void Start () 
	{
		canPause = true;
		// Audio stays off until ShowPlayScreenObjects calls EnableListener.
		DisableListener ();
		
		ObjHelp = GameObject.Find ("Canvas/Help");
		ObjHelp.SetActive (true);
		SpeedText.SetActive (false);

		// Stops the device screen from dimming or sleeping during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

	}

	void Awake()
	{
		PlayerPrefs.SetInt ("CAR_CRASHED", 0);
		PlayerPrefs.SetInt ("RACE_COMPLETED", 0);
		
		PlayerPrefs.SetString ("LEVEL_FAILED_REASON", "No Reason");
		
		// The integer overload of Random.Range excludes its maximum, so the pattern is 1 to 10.
		PlayerPrefs.SetInt ("CARS_PATTERN", Random.Range(1,11));
		
		// Only values 1 to 4 change which car is active, and each activates exactly one of
		// Car1–Car4. Any other value, including the default 0, leaves their active states as they
		// are.
		if (PlayerPrefs.GetInt ("OPPONENT_CAR", 0) == 1) 
		{
			Car1.active=true;
			Car2.active=false;
			Car3.active=false;
			Car4.active=false;
			
		} else if (PlayerPrefs.GetInt ("OPPONENT_CAR", 0) == 2) 
		{
			Car1.active=false;
			Car2.active=true;
			Car3.active=false;
			Car4.active=false;
			
		} else if (PlayerPrefs.GetInt ("OPPONENT_CAR", 0) == 3) 
		{
			Car1.active=false;
			Car2.active=false;
			Car3.active=true;
			Car4.active=false;
			
		} else if (PlayerPrefs.GetInt ("OPPONENT_CAR", 0) == 4) 
		{
			Car1.active=false;
			Car2.active=false;
			Car3.active=false;
			Car4.active=true;
		}

		

		// Once the tutorial has been shown, Showing_TUTORAIL is reset to 0 so that Escape can
		// pause.
		if (PlayerPrefs.GetInt ("SHOW_TUTORAIL", 0) == 1) 
		{
			PlayerPrefs.SetInt("Showing_TUTORAIL",0);
		}
		

		// The first run of "Scene1" marks the tutorial as shown, grants two of each pickup (3
		// boosts become 5) and shows the tutorial UI.
		if (PlayerPrefs.GetInt ("SHOW_TUTORAIL", 0) == 0) 
		{
			if (Application.loadedLevelName == "Scene1") 
			{
				
				PlayerPrefs.SetInt ("SHOW_TUTORAIL", 1);				
				PlayerPrefs.SetInt ("BOOST_PICKUP_NUMBERS", PlayerPrefs.GetInt ("BOOST_PICKUP_NUMBERS", 0) + 2);
				PlayerPrefs.SetInt ("SLOW_PICKUP_NUMBERS", PlayerPrefs.GetInt ("SLOW_PICKUP_NUMBERS", 0) + 2);

				TutorialUI.active=true;
			}
		}
		
		// Cleared here so that ShowPlayScreenObjects starts at a time scale of 1.
		PlayerPrefs.SetInt ("MOTION_BLUR", 0);
		PlayerPrefs.SetInt ("SLOW_EFFECT", 0);
	}
	
	
	public void DisableListener()
	{
		MainCameraaListner.enabled=false;
		CrashCameraaListner.enabled=false;
		
		AllSkidSounds.active=false;
	}
	
	public void EnableListener()
	{
		MainCameraaListner.enabled=true;
		CrashCameraaListner.enabled=true;
		
		AllSkidSounds.active=true;
	}
	
	void Update () 
	{	

		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape pauses only from the play screen, and only while neither the tutorial nor the
			// revive screen is showing. From the pause or in-app screen it resumes play. On the
			// complete or failed screen it does nothing.
			if(Play_Screen && PlayerPrefs.GetInt("Showing_TUTORAIL",0)==0 && (PlayerPrefs.GetInt ("ShowingReviveScreen", 0)==0))
			{
				ShowPauseScreenObjects();
			}else if(Pause_Screen)
			{
				ShowPlayScreenObjects();
			}else if(In_App_Screen)
			{
				ShowPlayScreenObjects();
			}
		}




		
		if (loading_obj != null) 
		{
			if (!loading_obj.isDone) 
			{
				// The cast truncates: a progress of 0.456 becomes 45 and is displayed as "45%".
				float _progress = (int)(loading_obj.progress * 100f);
				print ("Loading : " + _progress);
				LoadingText.text = "" + _progress + "%";
			} else {
				// Clearing the handle stops Update from polling it.
				loading_obj = null;
			}
		}
		
	
	}
	
	public void SetTimeScaleZero()
	{
		Time.timeScale=0;
	}
	
	public void ShowPlayScreenObjects()
	{
		ObjHelp.SetActive (false);
		SpeedText.SetActive (true);
		EnableListener();
		
		// MOTION_BLUR takes precedence, giving a time scale of 2. Otherwise SLOW_EFFECT gives 0.5,
		// and if neither is set the scale is 1.
		if (PlayerPrefs.GetInt ("MOTION_BLUR",0) == 1) 
		{
			Time.timeScale = 2f;
		} else if(PlayerPrefs.GetInt ("SLOW_EFFECT",0) == 1){
			Time.timeScale = 0.5f;
		}else
		{
			Time.timeScale=1;
		}
		
		PlayerPrefs.SetInt("IS_PAUSED",0);
		
		Play_Screen=true;
		Pause_Screen=false;
		Level_Complete_Screen=false;
		Level_Failed_Screen=false;
		In_App_Screen=false;
		
		
		PlayScreenObjects.active=true;
		PauseScreenObjects.active=false;
		LevelCompleteObjects.active=false;
		LevelFailedObjects.active=false;
		InAppObjects.active=false;
	}
	
	public void ShowPauseScreenObjects()
	{
		print ("show paused screen :" + canPause);
		
		
		// Only a "cannotPause" of 1 blocks pausing; a missing key reads as 0.
		if (PlayerPrefs.GetInt ("cannotPause") == 1) 
		{
			// Start sets canPause only once, so after this it stays false for the rest of the
			// scene.
			canPause=false;
		}
		
		
		// When pausing is blocked, the method changes nothing and the current screen stays up.
		if (canPause) 
		{
			DisableListener();
			
			Time.timeScale=0;
			PlayerPrefs.SetInt("IS_PAUSED",1);
			
			Play_Screen=false;
			Pause_Screen=true;
			Level_Complete_Screen=false;
			Level_Failed_Screen=false;
			In_App_Screen=false;
			
			
			PlayScreenObjects.active=false;
			PauseScreenObjects.active=true;
			LevelCompleteObjects.active=false;
			LevelFailedObjects.active=false;
			InAppObjects.active=false;

			// Sets the ad request flag only while CAN_SHOW_ADS is 0.
			if (PlayerPrefs.GetInt ("CAN_SHOW_ADS", 0) == 0) 
			{
				PlayerPrefs.SetInt("SHOW_BOTH_ADS",1);
			}
		}
	}
	
	public void ShowLevelCompleteObjects()
	{
		canPause = false;

		DisableListener ();
		// Invoke counts scaled time, so the game keeps running for 2 game seconds before it
		// freezes, while IS_PAUSED is set at once.
		Invoke ("SetTimeScaleZero", 2f);

		PlayerPrefs.SetInt("IS_PAUSED",1);
		
		Play_Screen=false;
		Pause_Screen=false;
		Level_Complete_Screen=true;
		Level_Failed_Screen=false;
		In_App_Screen=false;
		
		
		PlayScreenObjects.active=false;
		PauseScreenObjects.active=false;
		LevelCompleteObjects.active=true;
		LevelFailedObjects.active=false;
		InAppObjects.active=false;

		// Only levels 1 and 2 raise the lock, to currentLevel + 1.
		if (currentLevel == 1) 
		{
			PlayerPrefs.SetInt("Objective_Lock",2);
		}
		else if(currentLevel == 2)
		{
			PlayerPrefs.SetInt("Objective_Lock",3);
		}

		if (PlayerPrefs.GetInt ("CAN_SHOW_ADS", 0) == 0) 
		{
			PlayerPrefs.SetInt("levelComAds",1);
			
		}

		// Each completion adds one boost pickup and one slow pickup.
		PlayerPrefs.SetInt ("BOOST_PICKUP_NUMBERS", PlayerPrefs.GetInt ("BOOST_PICKUP_NUMBERS", 0) + 1);
		PlayerPrefs.SetInt ("SLOW_PICKUP_NUMBERS", PlayerPrefs.GetInt ("SLOW_PICKUP_NUMBERS", 0) + 1);
	}
	
	public void ShowLevelFailedObjects()
	{
		print ("level failed");
		canPause = false;

		DisableListener ();
		// Freezes after a 2-second delay, the same as on level complete.
		Invoke ("SetTimeScaleZero", 2f);

		PlayerPrefs.SetInt("IS_PAUSED",1);
		
		Play_Screen=false;
		Pause_Screen=false;
		Level_Complete_Screen=false;
		Level_Failed_Screen=true;
		In_App_Screen=false;
		
		PlayScreenObjects.active=false;
		PauseScreenObjects.active=false;
		LevelCompleteObjects.active=false;
		LevelFailedObjects.active=true;
		InAppObjects.active=false;

		
		if(PlayerPrefs.GetInt("CAN_SHOW_ADS",0)==0)
		{
			PlayerPrefs.SetInt("levelFailAds",1);
		}
	}
	
	public void ShowInAppObjects()
	{
		print ("In App Hand pressed");
		
		DisableListener();
		// Time stops at once, with no delay.
		Time.timeScale=0;
		
		PlayerPrefs.SetInt("IS_PAUSED",0);
		
		Play_Screen=false;
		Pause_Screen=false;
		Level_Complete_Screen=false;
		Level_Failed_Screen=false;
		In_App_Screen=true;
		
		PlayScreenObjects.active=false;
		PauseScreenObjects.active=false;
		LevelCompleteObjects.active=false;
		LevelFailedObjects.active=false;
		InAppObjects.active=true;
	}
	
	public void LoadLevelAsyn(string name)
	{
		// The name must match a scene in the build. Progress is then shown by Update through
		// LoadingText.
		loading_obj = Application.LoadLevelAsync (name);
		LoadingObjects.active = true;
	}
	
	public void LoadScene1()
	{
		LoadLevelAsyn("level1");
	}
	
	public void LoadScene2()
	{
		LoadLevelAsyn("level2");
	}
	
	public void LoadScene3()
	{
		LoadLevelAsyn("level3");
	}
	
	public void LoadScene4()
	{
		LoadLevelAsyn("level4");
	}
	
	public void LoadScene5()
	{
		LoadLevelAsyn("level5");
	}

	public void Objective1()
	{
		LoadLevelAsyn("Objective Mode 1");
	}

	public void Objective2()
	{
		LoadLevelAsyn("Objective Mode 2");
	}

	public void Objective3()
	{
		LoadLevelAsyn("Objective Mode 3");
	}

	public void Objective4()
	{
		LoadLevelAsyn("Objective Mode 4");
	}

	public void Objective5()
	{
		LoadLevelAsyn("Objective Mode 5");
	}

	public void LoadMenu()
	{		
		// Loads synchronously, so no progress is shown.
		Application.LoadLevel("DummyMenu");
	}
	
	public void LoadShopScene()
	{
		LoadLevelAsyn("Shop");
	}
	
	public void LoadLevelSelectionScene()
	{
		LoadLevelAsyn("LevelSelectionScene");
	}
	
}
