/*
 * Each AddCash call adds 10000 to TOTAL_CASH, which counts from 0 when unset.
 */
using UnityEngine;

public class DummyCashAdder : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	public void AddCash(){
		PlayerPrefs.SetInt ("TOTAL_CASH",PlayerPrefs.GetInt ("TOTAL_CASH", 0) + 10000);

	}
}
