/*
 * Spawns cash, slow-motion, boost and revive pickups along a track as the player reaches each lap,
 * placing them at the positions of the children of PathParent. Update polls
 * LapCountManager.CurrentLap every frame, and one bool flag per lap makes each lap's placement run
 * a single time. Each lap method calls the Instantiate helpers with 1-based path-point numbers,
 * and the helpers turn a point range into a random child index and a lane offset. Which side lane
 * gets cash depends on the saved "CARS_PATTERN" value.
 */
using UnityEngine;

public class CashPickUpManager0 : MonoBehaviour
{
    /// <summary>
    /// Prefab cloned for every cash pickup; the slow-motion, boost and revive fields below play the
    /// same role for their helpers.
    /// </summary>
    public GameObject CashPack;

    public GameObject SlowMotionPack;

    public GameObject BoostPack;

    public GameObject RevivePack;


    /// <summary>
    /// Its children are read by index as path points, and all pickup positions derive from them. It
    /// must have at least as many children as the highest point number used (118 in lap 3), or
    /// GetChild throws.
    /// </summary>
    public GameObject PathParent;

    /// <summary>
    /// Only CurrentLap is read from it, to decide which lap's pickups to spawn.
    /// </summary>
    public LapCountManager LCM;

    /// <summary>
    /// Set when a lap's placement runs, so later frames on the same lap do not spawn duplicates.
    /// They are never reset here, so each lap's pickups appear at most once per lifetime of this
    /// component.
    /// </summary>
    bool once1;
    bool once2;
    bool once3;
    bool once4;

	// Update is called once per frame
	void Update ()
    {
		// The else-if chain handles at most one lap per frame. A lap value the counter skips over
		// (for example 1 going straight to 3) never gets its pickups, and laps outside 1 to 4
		// spawn nothing.
		if(LCM.CurrentLap==1 && !once1)
        {
            once1 = true;
            PlaceLap1Cash();
        }
        else if (LCM.CurrentLap == 2 && !once2)
        {
            once2 = true;
            PlaceLap2Cash();

            // Lap 2 is the only lap that also places a power-up and the revive pack. The range (4,
            // 4) always resolves to child index 3.
            PlaceLap2BoostAndSlowMotionPickUps();
            InstantiateRevivePackOnCenterLane(4, 4);
        }
        else if (LCM.CurrentLap == 3 && !once3)
        {
            once3 = true;
            PlaceLap3Cash();
        }
        else if (LCM.CurrentLap == 4 && !once4)
        {
            once4 = true;
            PlaceLap4Cash();
        }
    }

    void PlaceLap1BoostAndSlowMotionPickUps()
    {
        switch (Random.Range(1, 4))
        {
            case 1:
                InstantiateBoostPackOnCenterLane(80, 85);
                break;
            case 2:
                InstantiateBoostPackOnRightLane(80, 85);
                break;
            case 3:
                InstantiateBoostPackOnLeftLane(80, 85);
                break;
        }

    }
    void PlaceLap2BoostAndSlowMotionPickUps()
    {
        // Random.Range with int arguments excludes the upper bound, so (1, 4) yields 1, 2 or 3
        // with equal odds, and every case is covered. The slow-motion pack lands on one random
        // lane at a random point from 21 to 25.
        switch (Random.Range(1, 4))
        {
            case 1:
                InstantiateSlowMotionPackOnCenterLane(21, 25);
                break;
            case 2:
                InstantiateSlowMotionPackOnRightLane(21, 25);
                break;
            case 3:
                InstantiateSlowMotionPackOnLeftLane(21, 25);
                break;
        }

    }
    void PlaceLap3BoostAndSlowMotionPickUps()
    {
        switch (Random.Range(1, 4))
        {
            case 1:
                InstantiateBoostPackOnCenterLane(15, 19);
                break;
            case 2:
                InstantiateBoostPackOnRightLane(15, 19);
                break;
            case 3:
                InstantiateBoostPackOnLeftLane(15, 19);
                break;
        }

    }
    void PlaceLap4BoostAndSlowMotionPickUps()
    {
        switch (Random.Range(1, 4))
        {
            case 1:
                InstantiateSlowMotionPackOnCenterLane(21, 25);
                break;
            case 2:
                InstantiateSlowMotionPackOnRightLane(21, 25);
                break;
            case 3:
                InstantiateSlowMotionPackOnLeftLane(21, 25);
                break;
        }

    }



    /// <summary>
    /// Center-lane cash is placed in fixed runs of three consecutive or alternating points. The
    /// side-lane runs depend on CARS_PATTERN.
    /// </summary>
    void PlaceLap1Cash()
    {
        InstantiateCashPackOnCenterLane(7, 7);
        InstantiateCashPackOnCenterLane(8, 8);
        InstantiateCashPackOnCenterLane(9, 9);

        InstantiateCashPackOnCenterLane(28, 28);
        InstantiateCashPackOnCenterLane(29, 29);
        InstantiateCashPackOnCenterLane(30, 30);

        InstantiateCashPackOnCenterLane(68, 68);
        InstantiateCashPackOnCenterLane(69, 69);
        InstantiateCashPackOnCenterLane(70, 70);

        InstantiateCashPackOnCenterLane(91, 91);
        InstantiateCashPackOnCenterLane(92, 92);
        InstantiateCashPackOnCenterLane(93, 93);

        InstantiateCashPackOnCenterLane(105, 105);
        InstantiateCashPackOnCenterLane(107, 107);
        InstantiateCashPackOnCenterLane(109, 109);
        // Odd patterns 1 to 9 put the 38-48 run on the left lane, and even patterns 2 to 10 put it
        // on the right. The default 0, used when the key is absent, or any value above 10 matches
        // neither branch, so no side-lane cash is placed.
        if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 1 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 3 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 5 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 7 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 9)
        {
            InstantiateCashPackOnLeftLane(38, 38);
            InstantiateCashPackOnLeftLane(40, 40);
            InstantiateCashPackOnLeftLane(42, 42);

            InstantiateCashPackOnLeftLane(44, 44);
            InstantiateCashPackOnLeftLane(46, 46);
            InstantiateCashPackOnLeftLane(48, 48);
        }
        else if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 2 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 4 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 6 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 8 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 10)
        {
            InstantiateCashPackOnRightLane(38, 38);
            InstantiateCashPackOnRightLane(40, 40);
            InstantiateCashPackOnRightLane(42, 42);

            InstantiateCashPackOnRightLane(44, 44);
            InstantiateCashPackOnRightLane(46, 46);
            InstantiateCashPackOnRightLane(48, 48);
        }


        // Even patterns get an extra left-lane run at points 91, 93 and 95, beside the center-lane
        // cash already placed at 91-93.
        if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 2 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 4 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 6 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 8 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 10)
        {
            InstantiateCashPackOnLeftLane(91, 91);
            InstantiateCashPackOnLeftLane(93, 93);
            InstantiateCashPackOnLeftLane(95, 95);
        }

    }


    void PlaceLap2Cash()
    {
        InstantiateCashPackOnCenterLane(17, 17);
        InstantiateCashPackOnCenterLane(18, 18);
        InstantiateCashPackOnCenterLane(19, 19);
        InstantiateCashPackOnCenterLane(20, 20);
        // The parity mapping is the reverse of lap 1: even patterns use the left lane here and odd
        // patterns the right. The points also differ between branches later in this method (85-89
        // on the left versus 101-105 on the right).
        if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 2 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 4 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 6 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 8 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 10)
        {
            InstantiateCashPackOnLeftLane(38, 38);
            InstantiateCashPackOnLeftLane(39, 39);
            InstantiateCashPackOnLeftLane(40, 40);
        }
        else if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 1 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 3 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 5 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 7 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 9)
        {
            InstantiateCashPackOnRightLane(38, 38);
            InstantiateCashPackOnRightLane(39, 39);
            InstantiateCashPackOnRightLane(40, 40);
        }


        InstantiateCashPackOnCenterLane(78, 78);
        InstantiateCashPackOnCenterLane(79, 79);
        InstantiateCashPackOnCenterLane(80, 80);

        InstantiateCashPackOnCenterLane(102, 102);
        InstantiateCashPackOnCenterLane(103, 103);
        InstantiateCashPackOnCenterLane(104, 104);


        if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 2 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 4 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 6 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 8 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 10)
        {
            InstantiateCashPackOnLeftLane(85, 85);
            InstantiateCashPackOnLeftLane(87, 87);
            InstantiateCashPackOnLeftLane(89, 89);
        }
        else if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 1 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 3 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 5 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 7 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 9)
        {
            InstantiateCashPackOnRightLane(101, 101);
            InstantiateCashPackOnRightLane(103, 103);
            InstantiateCashPackOnRightLane(105, 105);
        }

        InstantiateCashPackOnCenterLane(55, 55);
        InstantiateCashPackOnCenterLane(57, 57);
        InstantiateCashPackOnCenterLane(59, 59);
    }


    void PlaceLap3Cash()
    {
        InstantiateCashPackOnCenterLane(2, 2);
        InstantiateCashPackOnCenterLane(3, 3);
        InstantiateCashPackOnCenterLane(4, 4);

        // Same mapping as lap 2, even to left and odd to right. Patterns outside 1 to 10 again get
        // no side-lane cash.
        if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 2 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 4 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 6 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 8 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 10)
        {
            InstantiateCashPackOnLeftLane(31, 31);
            InstantiateCashPackOnLeftLane(33, 33);
            InstantiateCashPackOnLeftLane(35, 35);

            InstantiateCashPackOnLeftLane(37, 37);
            InstantiateCashPackOnLeftLane(39, 39);
            InstantiateCashPackOnLeftLane(41, 41);
        }
        else if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 1 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 3 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 5 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 7 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 9)
        {
            InstantiateCashPackOnRightLane(31, 31);
            InstantiateCashPackOnRightLane(33, 33);
            InstantiateCashPackOnRightLane(35, 35);

            InstantiateCashPackOnRightLane(37, 37);
            InstantiateCashPackOnRightLane(39, 39);
            InstantiateCashPackOnRightLane(41, 41);
        }


        InstantiateCashPackOnCenterLane(78, 78);
        InstantiateCashPackOnCenterLane(80, 80);
        InstantiateCashPackOnCenterLane(82, 82);


        // The two branches place cash at different stretches of the path: left at 72-76, right at
        // 116-118. Point 118 sets the child count PathParent needs.
        if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 2 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 4 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 6 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 8 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 10)
        {
            InstantiateCashPackOnLeftLane(72, 72);
            InstantiateCashPackOnLeftLane(74, 74);
            InstantiateCashPackOnLeftLane(76, 76);
        }
        else if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 1 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 3 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 5 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 7 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 9)
        {
            InstantiateCashPackOnRightLane(116, 116);
            InstantiateCashPackOnRightLane(117, 117);
            InstantiateCashPackOnRightLane(118, 118);
        }

    }


    /// <summary>
    /// Lap 4 uses only the center lane, so CARS_PATTERN has no effect on it.
    /// </summary>
    void PlaceLap4Cash()
    {
        InstantiateCashPackOnCenterLane(52, 52);
        InstantiateCashPackOnCenterLane(53, 53);
        InstantiateCashPackOnCenterLane(54, 54);

        InstantiateCashPackOnCenterLane(81, 81);
        InstantiateCashPackOnCenterLane(82, 82);
        InstantiateCashPackOnCenterLane(83, 83);

        InstantiateCashPackOnCenterLane(113, 113);
        InstantiateCashPackOnCenterLane(114, 114);
        InstantiateCashPackOnCenterLane(115, 115);

        InstantiateCashPackOnCenterLane(116, 116);
    }




    /// <summary>
    /// Point1 and Point2 are 1-based and both inclusive. Random.Range(Point1, Point2 + 1) picks
    /// from Point1 to Point2, and subtracting 1 gives the child index. For example, (80, 85) picks
    /// a point from 80 to 85 and so a child from 19 to 84; no, from 79 to 84. Equal arguments such
    /// as (7, 7) always give child 6. The spawned object is not kept or destroyed by this class.
    /// </summary>
    void InstantiateCashPackOnCenterLane(int Point1,int Point2)
    {
        Instantiate(CashPack, PathParent.transform.GetChild(Random.Range(Point1, Point2 + 1) - 1).transform.position + new Vector3(0f, 0f, 0f), Quaternion.identity);
    }

    void InstantiateCashPackOnRightLane(int Point1, int Point2)
    {
        // The lane shift is a fixed world-space x offset of -14.5 for the right lane and +14.5 for
        // the left lane, with no rotation applied. It therefore lines up with the lanes only where
        // the path runs along the world z axis.
        Instantiate(CashPack, PathParent.transform.GetChild(Random.Range(Point1, Point2 + 1) - 1).transform.position + new Vector3(-14.5f, 0f, 0f), Quaternion.identity);
    }
    void InstantiateCashPackOnLeftLane(int Point1, int Point2)
    {
        Instantiate(CashPack, PathParent.transform.GetChild(Random.Range(Point1, Point2 + 1) - 1).transform.position + new Vector3(14.5f, 0f, 0f), Quaternion.identity);
    }


    /// <summary>
    /// The slow-motion helpers share the cash helpers' index mapping and lane offsets, differing
    /// only in the prefab.
    /// </summary>
    void InstantiateSlowMotionPackOnCenterLane(int Point1, int Point2)
    {
        Instantiate(SlowMotionPack, PathParent.transform.GetChild(Random.Range(Point1, Point2 + 1) - 1).transform.position + new Vector3(0f, 0f, 0f), Quaternion.identity);
    }
    void InstantiateSlowMotionPackOnRightLane(int Point1, int Point2)
    {
        Instantiate(SlowMotionPack, PathParent.transform.GetChild(Random.Range(Point1, Point2 + 1) - 1).transform.position + new Vector3(-14.5f, 0f, 0f), Quaternion.identity);
    }
    void InstantiateSlowMotionPackOnLeftLane(int Point1, int Point2)
    {
        Instantiate(SlowMotionPack, PathParent.transform.GetChild(Random.Range(Point1, Point2 + 1) - 1).transform.position + new Vector3(14.5f, 0f, 0f), Quaternion.identity);
    }


    /// <summary>
    /// The boost helpers follow the same index mapping and offsets as the cash helpers.
    /// </summary>
    void InstantiateBoostPackOnCenterLane(int Point1, int Point2)
    {
        Instantiate(BoostPack, PathParent.transform.GetChild(Random.Range(Point1, Point2 + 1) - 1).transform.position + new Vector3(0f, 0f, 0f), Quaternion.identity);
    }
    void InstantiateBoostPackOnRightLane(int Point1, int Point2)
    {
        Instantiate(BoostPack, PathParent.transform.GetChild(Random.Range(Point1, Point2 + 1) - 1).transform.position + new Vector3(-14.5f, 0f, 0f), Quaternion.identity);
    }
    void InstantiateBoostPackOnLeftLane(int Point1, int Point2)
    {
        Instantiate(BoostPack, PathParent.transform.GetChild(Random.Range(Point1, Point2 + 1) - 1).transform.position + new Vector3(14.5f, 0f, 0f), Quaternion.identity);
    }


    void InstantiateRevivePackOnCenterLane(int Point1, int Point2)
    {
        // Unlike the other helpers, the revive pack is shifted 5 units along world z instead of
        // sideways, so it sits ahead of or behind the chosen path point.
        Instantiate(RevivePack, PathParent.transform.GetChild(Random.Range(Point1, Point2 + 1) - 1).transform.position + new Vector3(0f, 0f, 5f), Quaternion.identity);
    }

}
