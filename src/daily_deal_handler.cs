/*
 * Runs the prize wheel panel. It shows the spins left, starts a spin while spins remain and goes
 * back to the previous panel on back or Escape. The spin count lives in the daily_deals_chances
 * PlayerPrefs key.
 */
using UnityEngine;
using UnityEngine.UI;

public class daily_deal_handler : MonoBehaviour {


	bool chancesRead;


	public GameObject prev_cat;


	public GameObject no_more_daily_deals;

	public GameObject wheel;
	public GameObject shine;
	public bool wait_for_touch_again;
	public Text chances_remm;
	// Use this for initialization
	void ReadChances () {

		chances_remm.text =string.Empty+ PlayerPrefs.GetInt ("daily_deals_chances", 0);
		if (PlayerPrefs.GetInt ("daily_deals_chances", 0) == 0) {
			no_more_daily_deals.SetActive (true);
			shine.SetActive (false);
		} else {
			no_more_daily_deals.SetActive (false);
			shine.SetActive (true);
		}
	}
	
	// Update is called once per frame
	void Update () {

		// Update runs ReadChances once. Because back_to_menu clears chancesRead, it runs again on
		// every reopen.
		if (!chancesRead) {
			chancesRead = true;
			ReadChances ();
		}
		if (Input.GetKeyDown (KeyCode.Escape)) {
			back_to_menu ();
		}
	}

	public void back_to_menu()
	{
		gameObject.SetActive (false);
		chancesRead = false;
		prev_cat.SetActive (true);
	}

	public void close_no_more_daily_deals()
	{
		no_more_daily_deals.SetActive (false);
	}

	public void rotate_wheel()
	{
		if (PlayerPrefs.GetInt ("daily_deals_chances", 0) > 0) {

			if (!wait_for_touch_again) {
				wait_for_touch_again = true;
				// The int overload returns 200 to 499, and the negated value goes to the wheel
				// both as its rotation and to its overlay.
				float val = Random.Range (200, 500);

				wheel.GetComponent<rotate_wheel> ().rotation = -val;
				wheel.GetComponent<rotate_wheel> ().activate_transparent_image (-val);
				PlayerPrefs.SetInt ("daily_deals_chances", PlayerPrefs.GetInt ("daily_deals_chances", 0) - 1);
				chances_remm.text = string.Empty + PlayerPrefs.GetInt ("daily_deals_chances", 0);
				if (PlayerPrefs.GetInt ("Sound", 0) == 0) {
					wheel.GetComponent<play_tik_tik> ().play_tik_tik_sound = true;
				}
			}

			// This check comes after the deduction: the shine stays on while a spin remains.
			if (PlayerPrefs.GetInt ("daily_deals_chances", 0) > 0) {
				shine.SetActive (true);
			} else {
				shine.SetActive (false);
			}
		} else {


			no_more_chances ();
		}
	}

	void no_more_chances()
	{
		shine.SetActive (false);
		// The empty-spins panel stays hidden while a spin is still marked as running.
		if (!wait_for_touch_again) {
			no_more_daily_deals.SetActive (true);

		}
	}
}
