/*
 * Sits on the player car. Its first collision with an object tagged Opponent sets once and the
 * CAR_CRASHED key to 1, which PlayerCarSpeedManager reads to slow the car to a stop, and the GM on
 * "GameManager" shows the level-failed screen. Later collisions do nothing.
 */
using UnityEngine;

public class CrashCar : MonoBehaviour {

	public bool once;

	GM GamePlay;

	// Use this for initialization
	void Start () {
		GamePlay = GameObject.Find("GameManager").GetComponent<GM>();
	}

	// An opponent still on its way to the starting point is a trigger, so it sends no collision.
	void OnCollisionEnter(Collision col) {
		if (col.gameObject.tag == "Opponent" && !once) {
			once = true;
			PlayerPrefs.SetInt ("CAR_CRASHED", 1);
			GamePlay.ShowLevelFailedObjects();
		}
	}
}
