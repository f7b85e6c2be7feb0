/*
 * Picks the objs entry nearest this object, types that entry's message and adds the matching
 * reward in PlayerPrefs: boosts, an extra spin, slow motion, score or a revive.
 */
using UnityEngine;

public class daily_deals_wins : MonoBehaviour {

	public GameObject[] objs;
	public GameObject win_text;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public	void find_out_daily_deal_wins()
	{
		// Entries 1000 units or farther away never count. If none is nearer, or objs is empty,
		// index 0 wins and grants one boost.
		float min_distt = 1000;
		int nearest=0;
		for (int i = 0; i < objs.Length; i++) {
			float distance = Vector3.Distance (transform.position, objs [i].transform.position);
			if (distance < min_distt) {
				min_distt = distance;
				nearest = i;
			}
		}
		// Indices above 7 still type a message but add no reward.
		win_text.GetComponent<animated_text> ().StartTyping (nearest);
		if (nearest == 0) {
			PlayerPrefs.SetInt ("BOOST_PICKUP_NUMBERS", PlayerPrefs.GetInt ("BOOST_PICKUP_NUMBERS", 0) + 1);
		} else if (nearest == 1) {
			PlayerPrefs.SetInt ("daily_deals_chances", PlayerPrefs.GetInt ("daily_deals_chances", 0) + 1);
		} else if (nearest == 2) {
			PlayerPrefs.SetInt ("SLOW_PICKUP_NUMBERS", PlayerPrefs.GetInt ("SLOW_PICKUP_NUMBERS", 0) + 2);
		} else if (nearest == 3) {
			PlayerPrefs.SetInt ("Score", PlayerPrefs.GetInt ("Score", 0) + 500);
		} else if (nearest == 4) {
			PlayerPrefs.SetInt ("REVIVE_PICKUP_NUMBERS", PlayerPrefs.GetInt ("REVIVE_PICKUP_NUMBERS", 0) + 1);
		} else if (nearest == 5) {
			PlayerPrefs.SetInt ("BOOST_PICKUP_NUMBERS", PlayerPrefs.GetInt ("BOOST_PICKUP_NUMBERS", 0) + 2);
		} else if (nearest == 6) {
			PlayerPrefs.SetInt ("Score", PlayerPrefs.GetInt ("Score", 0) + 750);
		} else if (nearest == 7) {
			PlayerPrefs.SetInt ("SLOW_PICKUP_NUMBERS", PlayerPrefs.GetInt ("SLOW_PICKUP_NUMBERS", 0) + 1);
		}


	}
}
