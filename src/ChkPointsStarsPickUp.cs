/*
 * At start, places one Stars copy beside each player waypoint whose child index is listed in
 * StarsPoint, under the object found at Waypoint Manager/Player.
 */
using UnityEngine;

public class ChkPointsStarsPickUp : MonoBehaviour {
    public GameObject Stars;

    public GameObject PathParent;

    public int[] StarsPoint;

	// Use this for initialization
	void Start () {
        PathParent = GameObject.Find("Waypoint Manager/Player");

        InstantiateStars();

	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void InstantiateStars() {
        for (int i = 0; i <= StarsPoint.Length-1; i++)
        {
            // The float range gives a sideways world x offset of up to 15 either way, so stars
            // don't sit exactly on the path.
            Instantiate(Stars, PathParent.transform.GetChild(StarsPoint[i]).transform.position + new Vector3(Random.Range(15,-15),0,0), Quaternion.identity);
        }
    }
}
