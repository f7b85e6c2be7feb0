using UnityEngine;

public class SpeedMeterAtTutorial : MonoBehaviour {

    public GameObject SpeedMeter;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Any value other than 0 or 1 leaves the meter's state as it is.
        if (PlayerPrefs.GetInt("Showing_TUTORAIL", 0) == 1)
        {
            SpeedMeter.SetActive(false);

        }
        else if (PlayerPrefs.GetInt("Showing_TUTORAIL", 0) == 0)
        {
            SpeedMeter.SetActive(true);
        }
	}
}
