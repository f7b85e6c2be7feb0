/*
 * Makes this object follow CarLAnePlayer's local x, z and rotation while keeping its own local
 * height.
 */
using UnityEngine;

public class GetPlayerCarTransform : MonoBehaviour {

	public GameObject CarLAnePlayer;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.localPosition = new Vector3 (CarLAnePlayer.transform.localPosition.x, transform.localPosition.y, CarLAnePlayer.transform.localPosition.z);
		transform.localEulerAngles = CarLAnePlayer.transform.localEulerAngles;
	}
	/// <summary>
	/// Copying again after all Update calls catches moves the car made later in the same frame.
	/// </summary>
	void LateUpdate () {
		transform.localPosition = new Vector3 (CarLAnePlayer.transform.localPosition.x, transform.localPosition.y, CarLAnePlayer.transform.localPosition.z);
		transform.localEulerAngles = CarLAnePlayer.transform.localEulerAngles;
	}
}
