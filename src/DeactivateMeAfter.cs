/*
 * Deactivates its object DeactivationTime seconds after each enable.
 */
using UnityEngine;

public class DeactivateMeAfter : MonoBehaviour {

	public float DeactivationTime=3;

	void OnEnable(){
		Invoke ("DeactMe",DeactivationTime);
	}
	void DeactMe()
	{
		this.gameObject.SetActive (false);
	}
}
