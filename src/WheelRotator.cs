using UnityEngine;

public class WheelRotator : MonoBehaviour {

	private float wheelSpeed;
	public float MaxSpeed = 180;
	// Use this for initialization
	void Start () {

		wheelSpeed = PlayerPrefs.GetFloat("PlayerCarSpeed" , 0);
	}
	
	// Update is called once per frame
	void Update () {

		// Speed grows by 0.005 per frame until it passes MaxSpeed, so spin rate depends on frame
		// rate.
		if(wheelSpeed <= MaxSpeed)
			wheelSpeed += .005f;
		transform.Rotate(wheelSpeed / 7, 0, 0);
	}
}
