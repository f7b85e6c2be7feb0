/*
 * While spins remain, turns the wheel at 50 degrees per second toward negative z. The spin count
 * is read once after each enable, because OnDisable clears chancesRead.
 */
using UnityEngine;

public class is_daily_deal_present : MonoBehaviour {

	bool can_rotate;
	public GameObject wheel;
	bool chancesRead;
	void ReadChances () {

		if (PlayerPrefs.GetInt ("daily_deals_chances", 0) == 0) {
			can_rotate = false;
		} else {
			can_rotate = true;
		}

	}
	
	// Update is called once per frame
	void Update () {

		if (!chancesRead) {
			chancesRead = true;
			ReadChances ();
		}

		if (can_rotate) {
			wheel.GetComponent<RectTransform> ().Rotate (0, 0, -50 * Time.deltaTime);
		}
	}


	void OnDisable(){
		chancesRead = false;
	}
}
