/*
 * Each frame sets this object's world z angle to the parent's angle minus itself, which is always
 * 0. The child therefore stays upright while the parent turns.
 */
using UnityEngine;

public class child_rotation : MonoBehaviour {

	public GameObject parnet;
	private float zAngle;
	public float minus_from;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		zAngle = parnet.transform.eulerAngles.z;
		minus_from = parnet.transform.eulerAngles.z;
		zAngle -= minus_from;
		transform.eulerAngles = new Vector3 (0, 0, zAngle);
	}
}
