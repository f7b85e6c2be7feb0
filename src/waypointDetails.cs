/*
 * Holds inclusive turn ranges as parallel arrays of start and end points.
 */
using UnityEngine;

public class waypointDetails : MonoBehaviour {


    public int length;
    public int[] turnPointsStart, turnPointsEnd;

    void Update()
    {

    }

    public bool isInTurningPoint(int point)
    {
        // The loop runs over the end array, so the start array must be at least as long; with
        // starts {10,40} and ends {15,45}, point 15 is in a turn and 16 is not.
        for (int i = 0; i < turnPointsEnd.Length; i++)
        {
            if (point >= turnPointsStart[i] && point <= turnPointsEnd[i])
            {
                return true;
            }
        }
        return false;
    }
}
