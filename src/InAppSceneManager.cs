/*
 * Handles leaving this scene and showing progress while loading the next one. Escape and
 * onBackPresed share one rule: if From_Menu is 1 it is reset to 0 and PreviousScene loads, and if
 * it is 0 the Shop scene loads. LoadLevelAsyn starts a background load and shows LoadingObjects.
 * Update then copies the load's progress into LoadingText until the operation is done.
 */
using UnityEngine;
 using UnityEngine.UI;
using UnityEngine.Advertisements;

public class InAppSceneManager : MonoBehaviour {

	private AsyncOperation loading_obj;
	public Text LoadingText;
	public GameObject LoadingObjects;
	public GameObject ContinueButton;
	public string NextScene;
	public string PreviousScene;

	private void Start()
	{
		Time.timeScale = 1f;
		if (PlayerPrefs.GetInt ("CAN_SHOW_ADS", 0) == 0) 
		{
		}
		// Arriving from the menu (From_Menu = 1) hides the Continue button.
		if (PlayerPrefs.GetInt ("From_Menu", 0) == 1) 
		{
			ContinueButton.SetActive (false);
		}

	}

	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			if (PlayerPrefs.GetInt ("From_Menu", 0) == 1) 
			{
				// Cleared before leaving, so later visits do not still see the menu flag.
				PlayerPrefs.SetInt ("From_Menu", 0);
				LoadMenuScene ();
			} 
			else if (PlayerPrefs.GetInt ("From_Menu", 0) == 0) 
			{
				LoadShopScene ();
			}
		}
		if (loading_obj != null)
		{
			if (!loading_obj.isDone)
			{
				// Example: progress 0.456 shows as "45%"; the int cast truncates rather than
				// rounds.
				LoadingText.text = "" + (int)(loading_obj.progress * 100) + "%";
			}
			else
			{
				loading_obj = null;
			}
		}
	}

	// this function is brought for asynchronous loading of levels problem of black screen
	public void LoadLevelAsyn(string name)
	{
		loading_obj = Application.LoadLevelAsync (name);
		LoadingObjects.active = true;
	}

	public void LoadShopScene()
	{
		Application.LoadLevel("Shop");
	}

	public void onBackPresed()
	{
		if (PlayerPrefs.GetInt ("From_Menu", 0) == 1)
		{
			PlayerPrefs.SetInt ("From_Menu", 0);
			LoadMenuScene ();
		} 
		else if (PlayerPrefs.GetInt ("From_Menu", 0) == 0) 
		{
			LoadShopScene ();
		}
	}

	public void LoadLevelSelectionScene()
	{
		Application.LoadLevel(NextScene);
	}

	public void LoadMenuScene()
	{
		Application.LoadLevel(PreviousScene);
	}

}
