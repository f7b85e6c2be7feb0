/*
 * Shows the integer stored under CAN_SHOW_ADS in Pref every frame, and 0 when the key is absent.
 */
using UnityEngine;
using UnityEngine.UI;
public class CheckPref : MonoBehaviour {
    public Text Pref;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        Pref.text = string.Empty + PlayerPrefs.GetInt("CAN_SHOW_ADS");
	}
}
