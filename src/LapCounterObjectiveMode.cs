/*
 * Runs the finish check for objective levels. Update copies the star and checkpoint counts stored
 * in PlayerPrefs onto two texts. When the player car enters this trigger, it schedules a slowdown
 * after 1.5 s and a win or fail screen after 2 s. Both outcome screens pause the game and write
 * the flags that AdsDisplll and DestryOnRaceComplete poll, and a win also unlocks the next
 * objective level.
 */
using UnityEngine;
using UnityEngine.UI;
public class LapCounterObjectiveMode : MonoBehaviour {

	public int totalStars;
	public int needStars;
	public int totalCheckPoints;
	public int needCheckPoints;
	public int currentLevel = 1;
	public GameObject ObjCmpleteScrn;

	public GameObject ObjFailScrn;
	public GameObject FinishLine; 
	public Transform Player;
	bool ChkFinishLine;
	public GameObject StarsText;
	public GameObject CheckPointsText;
	[HideInInspector]
	public bool Over;
	/// <summary>
	/// Start finds this on the object named "ParentFollower" and overwrites any Inspector value, so
	/// Start throws if that object is absent.
	/// </summary>
	public hoMove StopMe;
	private float slowdownSpeed;
	private bool OncePass;
	private bool OnceFail;
	private int CollectedStar;
	private int CollectedCheckpoints;

	// Use this for initialization
	void Start () {
		// Invoke counts scaled time, so the finish line activates 5 s into unpaused play.
		Invoke ("ActiveFinishLine", 5f); 

		StopMe = GameObject.Find("ParentFollower").GetComponent<hoMove>();
		slowdownSpeed = PlayerPrefs.GetFloat("PlayerCarSpeed",0);
	}
	
	// Update is called once per frame
	void Update () {
		// Shown as collected over total; 3 stars of 5 reads "3/5".
		StarsText.GetComponent<Text>().text = ""+PlayerPrefs.GetInt ("Stars", 0) + "/"+ totalStars;
		CheckPointsText.GetComponent<Text>().text = ""+PlayerPrefs.GetInt ("CheckPoints", 0)+ "/"+ totalCheckPoints;
		CollectedStar = PlayerPrefs.GetInt ("Stars", 0);
		CollectedCheckpoints = PlayerPrefs.GetInt ("CheckPoints", 0);
		// Once Over is set, each frame passes slowdownSpeed to the mover and lowers slowdownSpeed by 0.2 while the
		// mover's speed is at least 0.5, so the slowdown steps once per frame and its pace depends
		// on frame rate.
		if(Over){
			StopMe.ChangeSpeed(slowdownSpeed);
			if(StopMe.speed >=0.5)
				slowdownSpeed -= 0.2f;
		}
	}
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "PlayerCar") {
			// Over is set 0.5 s before the outcome screen, which is how long the slowdown runs.
			Invoke("StopMeFun",1.5f);
            // Uses the counts read by the last Update; with 3 stars and 5 checkpoints needed,
            // holding 3 and 4 gives the fail screen.
            if (CollectedStar >= needStars && CollectedCheckpoints >= needCheckPoints)
            {
                Invoke("ObjectiveComplete",2f);
                print("Mission Complete Invoke called");
            }
            else {
                Invoke("ObjectiveFail",2f);
                print ("Fail Invoke called");
            }
		}
	}
	public void ObjectiveComplete(){
		PlayerPrefs.SetInt("RACE_COMPLETED", 1);
		PlayerPrefs.SetInt("IS_PAUSED", 1);
		// A zero time scale also halts any Invoke timers still pending on this script.
		UnityEngine.Time.timeScale =0;
		ObjCmpleteScrn.SetActive (true);
		if(currentLevel == 1)
			PlayerPrefs.SetInt("Objective2_Lock", 1);
		else if(currentLevel == 2)
			PlayerPrefs.SetInt("Objective3_Lock", 1);
		else if(currentLevel == 3)
			PlayerPrefs.SetInt("Objective4_Lock", 1);

		// A zero CAN_SHOW_ADS means ads may show; AdsDisplll then consumes levelComAds while
		// IS_PAUSED is 1.
		if(PlayerPrefs.GetInt("CAN_SHOW_ADS", 0) == 0){
			PlayerPrefs.SetInt("levelComAds",1);
		}
	}
	public void ObjectiveFail(){
		ObjFailScrn.SetActive (true);
		UnityEngine.Time.timeScale =0;
		PlayerPrefs.SetInt("IS_PAUSED", 1);
		if(PlayerPrefs.GetInt("CAN_SHOW_ADS", 0) == 0){
			PlayerPrefs.SetInt("levelFailAds",1);
		}
	}
	void ActiveFinishLine(){
		FinishLine.SetActive (true);
		ChkFinishLine = true;
	}
	void StopMeFun(){
		Over = true;
	}
}
