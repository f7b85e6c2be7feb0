/*
 * Steps through three help panels, four seconds each: left/right first, then up, then down. Each
 * step shows one panel, hides the others and sets CurrentHelp to 1, 2 or 3. Four seconds after the
 * down panel appears, the whole object is deactivated.
 */
using UnityEngine;

public class TutorialManager : MonoBehaviour {
	public GameObject RightLeftHelpObjects;
	public GameObject UpHelpObjects;
	public GameObject DownHelpObjects;
	public int CurrentHelp;
	public Swipe SS;

	void Start () {
		ShowRLHelp ();
		Invoke ("ShowUpHelp", 4);
	}

	/// <summary>
	/// This only logs the swipe direction read from SS; the steps advance on timers alone.
	/// </summary>
	void Update(){
		if (SS.SwipingRight)
		{
				print ("RightSwipe");
		}
		else if (SS.SwipingLeft)
		{
				print ("LeftSwipe");
		}
	}
	
	void ShowRLHelp(){
		CurrentHelp = 1;
		RightLeftHelpObjects.SetActive (true);
		UpHelpObjects.SetActive (false);
		DownHelpObjects.SetActive (false);
	}
	void ShowUpHelp(){
		CurrentHelp = 2;
		RightLeftHelpObjects.SetActive (false);
		UpHelpObjects.SetActive (true);
		DownHelpObjects.SetActive (false);
		Invoke ("ShowDownHelp", 4);
	}
	void ShowDownHelp(){
		CurrentHelp = 3;
		RightLeftHelpObjects.SetActive (false);
		UpHelpObjects.SetActive (false);
		DownHelpObjects.SetActive (true);
		Invoke ("FinishTutorial", 4);
	}
	void FinishTutorial(){
		gameObject.SetActive (false);
	}
}
