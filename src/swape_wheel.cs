/*
 * Turns a downward swipe into a wheel spin while at least one daily spin remains. The first
 * touch's start point is kept on Began. On Moved, the drag must be longer than swape_distt and
 * more vertical than horizontal. It then uses up a spin and sets the wheel's rotation from the
 * drag length. After one spin, swipes are ignored until rotate_wheel clears wait_for_touch_again
 * when the prize message ends.
 */
using UnityEngine;

public class swape_wheel : MonoBehaviour {



	Vector2 start_point;

	Vector2 end_point;


	Vector2 current_swipe_dir;


	public float swape_distt;

	public GameObject wheel;
	public bool wait_for_touch_again;

	// Use this for initialization
	void Start () {
	

		wait_for_touch_again = false;


	}
	
	// Update is called once per frame
	void Update () {
	



		if ( PlayerPrefs.GetInt ("daily_deals_chances", 0) > 0 ) {

			if ( wait_for_touch_again == false  ) {



				if (Input.touches.Length > 0 )
				{
					Touch firstTouch = Input.GetTouch(0);
					if (firstTouch.phase == TouchPhase.Began)
					{
						start_point = new Vector2(firstTouch.position.x, firstTouch.position.y);
					}


					if (firstTouch.phase == TouchPhase.Moved)
					{
						end_point = new Vector2(firstTouch.position.x, firstTouch.position.y);


						current_swipe_dir = end_point - start_point;




						if (current_swipe_dir.magnitude  >  swape_distt)
						{



							// Screen y grows upward, so an end point below the start means the
							// finger moved down.
							if ( ( Mathf.Abs ( end_point.x - start_point.x ) < Mathf.Abs ( end_point.y - start_point.y ) ) &&  ( end_point.y < start_point.y )  ) {



								wait_for_touch_again = true;


								float output;

								output = current_swipe_dir.magnitude;

								// Drag length is capped and halved: 2000 px gives 1500, then a
								// rotation of -750, and 600 px gives -300.
								if (output > 1500.0f) {

									output = 1500.0f;
								}

								output /= 2;

								wheel.GetComponent<rotate_wheel> ().rotation = - (output);




								PlayerPrefs.SetInt ("daily_deals_chances", PlayerPrefs.GetInt ("daily_deals_chances", 0) - 1);


								// The tick sound plays only when the Sound setting is 0, which is
								// also the default when it is unset.
								if ( PlayerPrefs.GetInt ( "Sound" , 0 ) == 0  ) {

									wheel.GetComponent<play_tik_tik> ().play_tik_tik_sound = true;
								}







							}







						}


					}
				}





			}




		}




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
