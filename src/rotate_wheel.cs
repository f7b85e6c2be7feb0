/*
 * Spins the wheel while rotation is below -0.5, adding a random 0.75 to 1 to it each frame so the
 * spin slows to a stop; swape_wheel starts a spin by setting rotation negative. While it slows,
 * the overlay image's alpha rises from 0 at Low_end to 1 at -10. On the frame it stops, it turns
 * off the tick sound, asks daily_deal_win_obj to find the prize and draws a new slowdown rate.
 */
using UnityEngine;
public class rotate_wheel : MonoBehaviour {


	public float rotation = 5;

	float decrease;

	public GameObject main_obj;

	public GameObject daily_deal_win_obj;

	bool wheel_is_rotated;

	public GameObject transparent_image;
	float Low_end;

	// Use this for initialization
	void Start () {

		wheel_is_rotated = false;
		decrease = Random.Range (0.75f, 1.0f);
	
	}
	
	// Update is called once per frame
	void Update () {



		if ( rotation < -0.5f  ) {

			wheel_is_rotated = true;
			// The slowdown is applied per frame, not per second: for example, -400 with a decrease
			// of 0.8 stops after about 500 frames.
			rotation += decrease;

			transform.Rotate (0, 0, (rotation) * Time.deltaTime);

			transparent_image.GetComponent<UnityEngine.UI.Image> ().color = new Color (1.0f,1.0f,1.0f, MapInterval ( rotation , Low_end , -10.0f  , 0.0f , 1.0f )) ; 



		} else {
		
			if ( wheel_is_rotated == true ) {
			wheel_is_rotated = false;

				gameObject.GetComponent<play_tik_tik> ().play_tik_tik_sound = false;


				daily_deal_win_obj.GetComponent<daily_deals_wins>().find_out_daily_deal_wins ();
				decrease = Random.Range (0.75f, 1.0f);

			
			}


		}
	
	}

	public void activate_transparent_image ( float val) {

		transparent_image.SetActive (true);
		Low_end = val;

	}

	public void de_activate_transparent_image () {

		transparent_image.SetActive (false);

		Low_end = 0.0f;

		// The prize message is over, so both spin inputs on the panel take touches again.
		main_obj.GetComponent<daily_deal_handler> ().wait_for_touch_again = false;
		main_obj.GetComponent<swape_wheel> ().wait_for_touch_again = false;
	}


	float MapInterval(float val, float srcMin, float srcMax, float dstMin, float dstMax) {




		if (val >= srcMax)
			return dstMax;
		else if (val <= srcMin)
			return dstMin;
		else
			return dstMin + (val - srcMin) / (srcMax - srcMin) * (dstMax - dstMin);
	}





}
