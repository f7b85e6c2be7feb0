/*
 * Turns FinishBanner on whenever this object is disabled or destroyed, so hiding this object
 * reveals the banner.
 */
using UnityEngine;

public class ActiveAnother : MonoBehaviour {
    public GameObject FinishBanner;
	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {

    }
    void OnDisable()
    {
        FinishBanner.SetActive(true);
    }
}
