/*
 * Turns Effect off at Start, on after StartDealyTime, then toggles it every RepetitionTime. With
 * the defaults it turns on at 0.5 s, off at 3 s and on again at 5.5 s.
 */
using UnityEngine;

public class EffectActivator : MonoBehaviour {

	public GameObject Effect;
	public float RepetitionTime = 2.5f;
	public float StartDealyTime = 0.5f;

	// Use this for initialization
	void Start () {
		Effect.SetActive (false);
		Invoke ("OnEffect",StartDealyTime);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnEffect(){
		Effect.SetActive (true);
		Invoke ("OffEffect",RepetitionTime);
	}
	void OffEffect(){
		Effect.SetActive (false);
		Invoke ("OnEffect",RepetitionTime);
	}
}
