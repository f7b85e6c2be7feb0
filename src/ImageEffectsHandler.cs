/*
 * Every frame, sets the slow and blur effect objects active exactly when SLOW_EFFECT and
 * MOTION_BLUR are 1; BoostPickupsMang reads the same MOTION_BLUR flag.
 */
using UnityEngine;

public class ImageEffectsHandler : MonoBehaviour {

	public GameObject SlowEffect,BlurrEffect;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetInt ("SLOW_EFFECT", 0) == 1) {
						SlowEffect.SetActive (true);
				} else
			SlowEffect.SetActive (false);
		if (PlayerPrefs.GetInt ("MOTION_BLUR", 0) == 1) {
			BlurrEffect.SetActive (true);
		} else
			BlurrEffect.SetActive (false);
	}
}
