/*
 * Shows the objective before play starts. Start freezes time and points all four
 * LapCounterObjectiveMode fields at the one component on "Lap Counter". It then writes the
 * needed-over-total stars and checkpoints into the help texts. DisableMe hands control to the GM
 * found on "GameManager".
 */
using UnityEngine;
using UnityEngine.UI;

public class ObjectiveHelp : MonoBehaviour {

	public LapCounterObjectiveMode totalStr;
	public LapCounterObjectiveMode needStr;
	public LapCounterObjectiveMode totalChks;
	public LapCounterObjectiveMode needChks;
	public Text StarsText;
	public Text ChkPointsText;
    public GM GamePlay;
	// Use this for initialization
	void Start () {
		// Game time stays frozen until other code restores the time scale.
		Time.timeScale = 0;
		totalStr = GameObject.Find ("Lap Counter").GetComponent<LapCounterObjectiveMode>();
		needStr = GameObject.Find ("Lap Counter").GetComponent<LapCounterObjectiveMode>();
		totalChks = GameObject.Find ("Lap Counter").GetComponent<LapCounterObjectiveMode>();
		needChks = GameObject.Find ("Lap Counter").GetComponent<LapCounterObjectiveMode>();
		// GameObject.Find returns null for a missing or inactive object, so these lookups throw if
		// any object is absent.
		StarsText = GameObject.Find ("Canvas/Help/Stars").GetComponent<Text>();
		ChkPointsText = GameObject.Find ("Canvas/Help/CheckPoints").GetComponent<Text>();
        GamePlay = GameObject.Find("GameManager").GetComponent<GM>();
        ObjHelp();
    }
    void ObjHelp(){
		StarsText.text = ""+needStr.needStars+" / "+totalStr.totalStars;
		ChkPointsText.text = ""+needChks.needCheckPoints+" / "+totalChks.totalCheckPoints;
    }
	// Update is called once per frame
	void Update () {
	
	}
	public void DisableMe(){
        GamePlay.ShowPlayScreenObjects();
	}
}
