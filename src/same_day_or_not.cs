/*
 * On start, grants two wheel spins the first time no Daily_Deals day is stored, and one spin when
 * the stored day of the month differs from today's. Either way it then stores today's day, so
 * later launches on that day grant nothing.
 */
using UnityEngine;
using System;

public class same_day_or_not : MonoBehaviour {


	string date;


	// Use this for initialization
	void Start () {
	
		if (PlayerPrefs.GetString ("Daily_Deals", "null") == "null") 
		{
			PlayerPrefs.SetString ("Daily_Deals", System.DateTime.Now.Day.ToString ());

			// Spins are added to any that are already stored, not set, so unused spins carry over.
			PlayerPrefs.SetInt ("daily_deals_chances", PlayerPrefs.GetInt ("daily_deals_chances", 0) + 2);

		} else

		{
			date = PlayerPrefs.GetString ("Daily_Deals", "null");

			if (date != System.DateTime.Now.Day.ToString ())
			{
			
				PlayerPrefs.SetString ("Daily_Deals", System.DateTime.Now.Day.ToString ());


				PlayerPrefs.SetInt ("daily_deals_chances", PlayerPrefs.GetInt ("daily_deals_chances", 0)  + 1 );


			}


		}



	}
	
	// Update is called once per frame
	void Update () {
	
	}



}
