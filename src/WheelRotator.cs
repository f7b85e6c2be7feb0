using UnityEngine;

public class WheelRotator : MonoBehaviour {

	private float temp; // for speed increasing or decress.....
	public float MaxSpeed = 180;
	// Use this for initialization
	void Start () {

		temp = PlayerPrefs.GetFloat("PlayerCarSpeed" , 0);
	}
	
	// Update is called once per frame
	void Update () {

		// Speed grows by 0.005 per frame until it passes MaxSpeed, so spin rate depends on frame
		// rate.
		if(temp <= MaxSpeed)
			temp += .005f;
		transform.Rotate(temp / 7, 0, 0);
	}
}
