/*
 * On start, calls moveTo on h with pos.
 */
using UnityEngine;

public class testing : MonoBehaviour {
	public hoMove h;
	public int pos;
	// Use this for initialization
	void Start () {
		h.moveTo (pos);
	}
	

}
