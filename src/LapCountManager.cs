/*
 * Counts the laps of a race. It sits on the "Lap Counter" object, the finish-line trigger. Each
 * time the player car enters the trigger a lap is done and CurrentLap goes up by one. When the
 * FinalLap-th lap is done, LevelCompleted and the RACE_COMPLETED key are set and the GM on
 * "GameManager" shows the level-complete screen; nothing is counted after that, nor once the car
 * has crashed (CAR_CRASHED is 1).
 */
using UnityEngine;

public class LapCountManager : MonoBehaviour {

	public int CurrentLap = 1;
	public int FinalLap = 3;
	public bool LevelCompleted;

	GM GamePlay;

	// Use this for initialization
	void Start () {
		GamePlay = GameObject.Find("GameManager").GetComponent<GM>();
	}

	void OnTriggerEnter(Collider other) {
		if (LevelCompleted || PlayerPrefs.GetInt ("CAR_CRASHED", 0) == 1)
			return;

		if (other.gameObject.tag == "PlayerCar") {
			// CurrentLap stays at FinalLap once the last lap is done.
			if (CurrentLap >= FinalLap) {
				LevelCompleted = true;
				PlayerPrefs.SetInt ("RACE_COMPLETED", 1);
				GamePlay.ShowLevelCompleteObjects();
			} else {
				CurrentLap++;
			}
		}
	}
}
