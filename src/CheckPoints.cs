/*
 * Writes checkpoint progress into this object's Text every frame, such as "3 out of 10". The count
 * comes from the PlayerPrefs key CheckPoints and the total from the Lap Counter object's
 * LapCounterObjectiveMode.
 */
using UnityEngine;
using UnityEngine.UI;
public class CheckPoints : MonoBehaviour {
    public GameObject ChkPoints;
    public LapCounterObjectiveMode total;
	// Use this for initialization
	void Start () {
        total = GameObject.Find("Lap Counter").GetComponent<LapCounterObjectiveMode>();
        ChkPoints = this.gameObject;
	}
	
	// Update is called once per frame
	void Update () {
        ChkPoints.GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("CheckPoints",0) + " out of " + total.totalCheckPoints;
	}
}
