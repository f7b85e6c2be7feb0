/*
 * Deactivates its object DisableTime seconds after every enable.
 */
using UnityEngine;

public class DisableMeAfterTime2 : MonoBehaviour {

	public float DisableTime = 3;

	void OnEnable(){
		Invoke("DisME",DisableTime);
	}
	void DisME(){
		gameObject.SetActive(false);
	}
}
