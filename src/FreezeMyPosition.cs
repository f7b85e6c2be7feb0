/*
 * Keeps this object under an opponent car. Until the car's crash flag is set, it snaps to a fixed
 * x for the lane at a fixed height. After that, it copies the car's x, z and yaw. It hides its
 * mesh whenever CarRend1 is inactive in the hierarchy.
 */
using UnityEngine;

public class FreezeMyPosition : MonoBehaviour {

	public Opponent_AI OAI;
	public GameObject CarRend1,Car1;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (Car1.transform.GetComponent<OpponentCrashManager> ().once == false) {
			// Lanes -1, 0 and 1 map to x of -14, 0 and 14; any other lane leaves the position as
			// it was.
			if (OAI.MyLane == -1) {
				transform.localPosition = new Vector3 (-14, -3.85f, transform.localPosition.z);
			} else if (OAI.MyLane == 0) {
				transform.localPosition = new Vector3 (0, -3.85f, transform.localPosition.z);
			} else if (OAI.MyLane == 1) {
				transform.localPosition = new Vector3 (14, -3.85f, transform.localPosition.z);
			} 
		} else {
			transform.localPosition = new Vector3 (Car1.transform.localPosition.x, -3.85f, Car1.transform.localPosition.z);
			transform.localEulerAngles = new Vector3 (0,Car1.transform.localEulerAngles.y,0);
		}
		if (!CarRend1.activeInHierarchy) {
						GetComponent<MeshRenderer> ().enabled = false;
				} else
						GetComponent<MeshRenderer> ().enabled = true;

	}
}
