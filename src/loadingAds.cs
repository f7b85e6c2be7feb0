/*
 * Shows a loading percentage and turns its own object off once Sec seconds have passed.
 */
using UnityEngine;
using UnityEngine.UI;

public class loadingAds : MonoBehaviour {

	public Text LoadingText;
	public float Sec = 6;
	float Timer;
	bool Once;
	// Use this for initialization
	void Start () {
		Once = false;
	}
	
	// Update is called once per frame
	void Update () {
		Timer = Timer + Time.deltaTime;
		if (Timer < Sec)
			LoadingText.text = "" + ((int)Timer*18) + "%";
		if (Timer > Sec)
			Once = true;
		if (Once) {
			gameObject.SetActive (false);
			Once = false;
		}

	}
}
