/*
 * Deactivates its object DisableTime seconds after Start, so only after the first activation.
 */
using UnityEngine;

public class DisableMeAfterTime : MonoBehaviour {

	public float DisableTime = 3;
	// Use this for initialization
	void Start () {
		Invoke("DisME",DisableTime);
	}
	void DisME(){
		gameObject.SetActive(false);
	}
}
