/*
 * Destroys its object once RACE_COMPLETED is 1; LateUpdate still runs at time scale zero.
 */
using UnityEngine;

public class DestryOnRaceComplete : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

    private void LateUpdate()
    {
        if (PlayerPrefs.GetInt("RACE_COMPLETED", 0) == 1)
            Destroy(gameObject, 0);
    }
}
