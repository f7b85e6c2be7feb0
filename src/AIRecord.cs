/*
 * Answers whether a computer-driven car may take a waypoint index. It collects the tagged
 * opponents once at start. A place counts as taken when any other car's current point lies within
 * four of it.
 */
using UnityEngine;

public class AIRecord : MonoBehaviour {
    public GameObject[] opponents;
    private float currentPoint;
    public int waypointLength;
    public float zapTime= 0.55f;
	// Use this for initialization
	void Start () {
        opponents = GameObject.FindGameObjectsWithTag("Opponent");
	}

    public bool placeIsAvailable(int point,int carNumber)
    {
        foreach (GameObject obj in opponents)
        {
            currentPoint = obj.GetComponent<Opponent_AI>().MYHoMove.currentPoint;
            if (obj.GetComponent<Opponent_AI>().CarNumber != carNumber)
            {
                // The bounds are strict, so for point 10 any other car with currentPoint between 6
                // and 14, exclusive, blocks the place. The car asking is skipped by matching
                // CarNumber.
                if (currentPoint >point - 4 && currentPoint <point + 4)
                   return false;
            }
        }
        return true;  
    }
}
