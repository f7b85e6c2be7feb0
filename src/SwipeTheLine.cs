/*
 * Every frame, pins this object's local position at (0, 0, −20) and eases XposValue toward 10, 0
 * or −10 for CarLane 1, 0 or −1. Any other lane value leaves XposValue unchanged.
 */
using UnityEngine;

public class SwipeTheLine : MonoBehaviour {

	public hoMove Parent;
	public PlayerCarAI PlayerCar;
	float XposValue;

	void SetCamPosition(){

		switch(PlayerCar.CarLane){
				case 1 :
					XposValue = Mathf.Lerp(XposValue,10,Time.deltaTime);
					break;
				case 0 :	
					XposValue = Mathf.Lerp(XposValue,0,Time.deltaTime);
					break;
				case -1 :
					XposValue = Mathf.Lerp(XposValue,-10,Time.deltaTime);
					break;

				}

	}

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		gameObject.transform.localPosition = new Vector3(0,0,-20);


		SetCamPosition();

	}
}
