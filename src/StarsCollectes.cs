using UnityEngine;

public class StarsCollectes : MonoBehaviour {
    public GameObject Stars;
    public LapCounterObjectiveMode total;
	// Use this for initialization
	void Start () {

        total = GameObject.Find("Lap Counter").GetComponent<LapCounterObjectiveMode>();
        Stars = this.gameObject;
	}
	
	// Update is called once per frame
	void Update () {

        // Needs a "Lap Counter" object in the scene; Start looks it up by name.
        Stars.GetComponent<UnityEngine.UI.Text>().text = string.Empty + PlayerPrefs.GetInt("Stars", 0) + " out of " + total.totalStars;
	
	}
}
