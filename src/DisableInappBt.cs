/*
 * At Start, shows and enables the button while CAN_SHOW_ADS is 0 and hides and disables it at 1;
 * any other value leaves the scene setting.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisableInappBt : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("CAN_SHOW_ADS", 0) == 0) {
			GetComponent<Button> ().enabled =true;
			GetComponent<Image> ().enabled = true;
		}
		else	if (PlayerPrefs.GetInt ("CAN_SHOW_ADS", 0) == 1) {
			GetComponent<Button> ().enabled =false;
			GetComponent<Image> ().enabled = false;
		}
	}
	
}
