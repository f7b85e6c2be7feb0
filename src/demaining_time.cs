/*
 * Shows the time left until local midnight, without zero padding: at 14:30:15 it shows 9 : 29 :
 * 44.
 */
using UnityEngine;
using System;

public class demaining_time : MonoBehaviour {

	int h,m,s;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		h = System.DateTime.Now.Hour;
		m = System.DateTime.Now.Minute;
		s = System.DateTime.Now.Second;

		h = 23 - h;
		m =59- m;
		s = 59 - s;
		gameObject.GetComponent<UnityEngine.UI.Text> ().text = string.Empty + h + " : " + m + " : " + s;

	}
}
