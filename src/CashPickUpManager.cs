/*
 * Spawns pickup prefabs (cash, boost, slow-motion and revive packs) at numbered children of a path
 * object each time the lap counter reaches a new value from 1 to 6. Update polls the lap manager
 * every frame, and a per-lap flag makes sure each lap's layout is placed only once. Each layout
 * method calls small helpers that pick a path point, either fixed or random within a range, and
 * add a fixed world-space lane offset. Some side-lane groups switch between left and right
 * according to the stored CARS_PATTERN preference, and a value outside 1 to 10 skips those groups.
 */
using UnityEngine;

public class CashPickUpManager : MonoBehaviour 
{
    /// <summary>
    /// Prefab cloned for every cash pickup; the other pack fields are cloned the same way by their
    /// own helpers.
    /// </summary>
    public GameObject CashPack;
    public GameObject SlowMotionPack;
    public GameObject BoostPack;
    public GameObject RevivePack;
    /// <summary>
    /// Its children are the path points, counted from 1 by the helpers below, so it needs at least
    /// as many children as the highest point number requested (138 for cash), or GetChild throws.
    /// </summary>
    public GameObject PathParent;
    /// <summary>
    /// Read every frame for CurrentLap, so it must be assigned before the first Update.
    /// </summary>
    public LapCountManager LCM;
    /// <summary>
    /// One flag per lap; each is set just before that lap's placement runs so the same packs are
    /// not spawned again on later frames of the same lap.
    /// </summary>
    private bool once1, once2, once3, once4, once5, once6;
	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Only one branch can run per frame. If CurrentLap skips a value (1 straight to 3), the
        // skipped lap's packs are never placed unless that value comes up later.
        if (LCM.CurrentLap == 1 && !once1)
        {
            once1 = true;
            PlaceLap1Cash();
        }
        else if (LCM.CurrentLap == 2 && !once2)
        {
            once2 = true;
            PlaceLap2Cash();
        }
        else if (LCM.CurrentLap == 3 && !once3)
        {
            once3 = true;
            PlaceLap3Cash();
            // Lap 3 is the only lap whose branch also places a boost pack, on a random lane at
            // point 10 or 11.
            PlaceLap3BoostAndSlowMotionPickUps();
        }
        else if (LCM.CurrentLap == 4 && !once4)
        {
            once4 = true;
            PlaceLap4Cash();
            // Point range 4 to 4 always picks path point 4, so the revive pack lands on the right
            // lane there.
            InstantiateRevivePackOnRightLane(4, 4);
        }
        else if (LCM.CurrentLap == 5 && !once5)
        {
            once5 = true;
            PlaceLap5Cash();

        }
        else if (LCM.CurrentLap == 6 && !once6)
        {
            once6 = true;
            PlaceLap6Cash();
        }
	}

    /// <summary>
    /// Places one boost pack at point 30 or 31 on a lane chosen at random. It is built the same way
    /// as the other lap boost and slow-motion methods, which differ only in pack type and points.
    /// </summary>
    void PlaceLap1BoostAndSlowMotionPickUps()
    {
        // The integer overload of Random.Range excludes its maximum, so this yields 1, 2 or 3 with
        // equal chance and every case is reachable.
        switch (Random.Range(1, 4))
        {
            case 1:
                InstantiateBoostPackOnCenterLane(30, 31);
                break;
            case 2:
                InstantiateBoostPackOnRightLane(30, 31);
                break;
            case 3:
                InstantiateBoostPackOnLeftLane(30, 31);
                break;
        }
    }
    /// <summary>
    /// Same lane choice as above, but spawns a slow-motion pack at point 35 or 36.
    /// </summary>
    void PlaceLap2BoostAndSlowMotionPickUps()
    {
        switch (Random.Range(1, 4))
        {
            case 1:
                InstantiateSlowMotionPackOnCenterLane(35, 36);
                break;
            case 2:
                InstantiateSlowMotionPackOnRightLane(35, 36);
                break;
            case 3:
                InstantiateSlowMotionPackOnLeftLane(35, 36);
                break;
        }
    }
    /// <summary>
    /// Boost pack at point 10 or 11, on the center, right or left lane.
    /// </summary>
    void PlaceLap3BoostAndSlowMotionPickUps()
    {
        switch (Random.Range(1, 4))
        {
            case 1:
                InstantiateBoostPackOnCenterLane(10, 11);
                break;
            case 2:
                InstantiateBoostPackOnRightLane(10, 11);
                break;
            case 3:
                InstantiateBoostPackOnLeftLane(10, 11);
                break;
        }
    }
    /// <summary>
    /// Slow-motion pack fixed at point 7, with only the lane random.
    /// </summary>
    void PlaceLap4BoostAndSlowMotionPickUps()
    {
        switch (Random.Range(1, 4))
        {
            case 1:
                InstantiateSlowMotionPackOnCenterLane(7, 7);
                break;
            case 2:
                InstantiateSlowMotionPackOnRightLane(7, 7);
                break;
            case 3:
                InstantiateSlowMotionPackOnLeftLane(7, 7);
                break;
        }
    }
    /// <summary>
    /// Boost pack anywhere from point 121 to 128 inclusive, so each of the eight points is
    /// possible.
    /// </summary>
    void PlaceLap5BoostAndSlowMotionPickUps()
    {
        switch (Random.Range(1, 4))
        {
            case 1:
                InstantiateBoostPackOnCenterLane(121, 128);
                break;
            case 2:
                InstantiateBoostPackOnRightLane(121, 128);
                break;
            case 3:
                InstantiateBoostPackOnLeftLane(121, 128);
                break;
        }
    }
    /// <summary>
    /// Slow-motion pack fixed at point 25 on a random lane.
    /// </summary>
    void PlaceLap6BoostAndSlowMotionPickUps()
    {
        switch (Random.Range(1, 4))
        {
            case 1:
                InstantiateSlowMotionPackOnCenterLane(25, 25);
                break;
            case 2:
                InstantiateSlowMotionPackOnRightLane(25, 25);
                break;
            case 3:
                InstantiateSlowMotionPackOnLeftLane(25, 25);
                break;
        }
    }

    /// <summary>
    /// Center-lane cash runs in groups of three consecutive points, then two side-lane runs whose
    /// side depends on CARS_PATTERN.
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
        InstantiateCashPackOnCenterLane(121, 121);
        InstantiateCashPackOnCenterLane(122, 122);
        InstantiateCashPackOnCenterLane(123, 123);

        // The preference is read again for each comparison; a missing key returns 0, which matches
        // neither this branch nor the even one, so no cash is placed at points 38 to 48.
        if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 1 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 3 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 5 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 7 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 9)
        {
            // Odd patterns put this run of six packs on every second point from 38 to 48, on the
            // left lane.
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

        // Mirrors the block above: even patterns, which got the right lane at 38 to 48, get the
        // left lane here, and odd patterns get the right lane.
        if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 2 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 4 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 6 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 8 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 10)
        {
            InstantiateCashPackOnLeftLane(136, 136);
            InstantiateCashPackOnLeftLane(137, 137);
            InstantiateCashPackOnLeftLane(138, 138);

        }
        else if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 1 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 3 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 5 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 7 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 9)
        {
            InstantiateCashPackOnRightLane(136, 136);
            InstantiateCashPackOnRightLane(137, 137);
            InstantiateCashPackOnRightLane(138, 138);
        }
    }
    /// <summary>
    /// Four center packs at 17 to 20, then side runs at 38 to 40 and 127 to 129, with center runs
    /// between and after them.
    /// </summary>
    void PlaceLap2Cash()
    {
        InstantiateCashPackOnCenterLane(17, 17);
        InstantiateCashPackOnCenterLane(18, 18);
        InstantiateCashPackOnCenterLane(19, 19);
        InstantiateCashPackOnCenterLane(20, 20);

        // Here even patterns pick the left lane and odd ones the right, the reverse of lap 1's
        // first side run.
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

        // Same pattern-to-side mapping as the run at points 38 to 40 just above.
        if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 2 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 4 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 6 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 8 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 10)
        {
            InstantiateCashPackOnLeftLane(127, 127);
            InstantiateCashPackOnLeftLane(128, 128);
            InstantiateCashPackOnLeftLane(129, 129);
        }
        else if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 1 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 3 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 5 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 7 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 9)
        {
            InstantiateCashPackOnRightLane(127, 127);
            InstantiateCashPackOnRightLane(128, 128);
            InstantiateCashPackOnRightLane(129, 129);
        }

        InstantiateCashPackOnCenterLane(136, 136);
        InstantiateCashPackOnCenterLane(137, 137);
        InstantiateCashPackOnCenterLane(138, 138);
    }
    /// <summary>
    /// Lap 3 follows lap 2's mapping: even patterns use the left lane, odd patterns the right.
    /// </summary>
    void PlaceLap3Cash()
    {
        InstantiateCashPackOnCenterLane(2, 2);
        InstantiateCashPackOnCenterLane(3, 3);
        InstantiateCashPackOnCenterLane(4, 4);
        
        // Six side-lane packs on every second point from 31 to 41.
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

        // Center packs spaced one point apart at 78, 80 and 82.
        InstantiateCashPackOnCenterLane(78, 78);
        InstantiateCashPackOnCenterLane(80, 80);
        InstantiateCashPackOnCenterLane(82, 82);

        // Side run at points 116 to 118 with the same mapping as the run at 31 to 41.
        if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 2 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 4 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 6 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 8 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 10)
        {
            InstantiateCashPackOnLeftLane(116, 116);
            InstantiateCashPackOnLeftLane(117, 117);
            InstantiateCashPackOnLeftLane(118, 118);
        }
        else if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 1 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 3 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 5 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 7 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 9)
        {
            InstantiateCashPackOnRightLane(116, 116);
            InstantiateCashPackOnRightLane(117, 117);
            InstantiateCashPackOnRightLane(118, 118);
        }
    }
    /// <summary>
    /// Ten center-lane packs and no side lanes, so CARS_PATTERN has no effect on this lap's cash.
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
    /// Center packs at 9 to 12 and at every second point from 46 to 50, then one pattern-dependent
    /// side run.
    /// </summary>
    void PlaceLap5Cash()
    {
        InstantiateCashPackOnCenterLane(9, 9);
        InstantiateCashPackOnCenterLane(10, 10);
        InstantiateCashPackOnCenterLane(11, 11);
        InstantiateCashPackOnCenterLane(12, 12);
        InstantiateCashPackOnCenterLane(46, 46);
        InstantiateCashPackOnCenterLane(48, 48);
        InstantiateCashPackOnCenterLane(50, 50);

        // Unlike laps 2 and 3, odd patterns take the right lane here and even patterns the left.
        if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 1 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 3 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 5 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 7 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 9)
        {
            InstantiateCashPackOnRightLane(120, 120);
            InstantiateCashPackOnRightLane(121, 121);
            InstantiateCashPackOnRightLane(122, 122);
        }
        else if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 2 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 4 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 6 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 8 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 10)
        {
            InstantiateCashPackOnLeftLane(120, 120);
            InstantiateCashPackOnLeftLane(121, 121);
            InstantiateCashPackOnLeftLane(122, 122);
        }
    }
    /// <summary>
    /// Three center runs of four packs each; no side lanes.
    /// </summary>
    void PlaceLap6Cash()
    {
        InstantiateCashPackOnCenterLane(10, 10);
        InstantiateCashPackOnCenterLane(12, 12);
        InstantiateCashPackOnCenterLane(14, 14);
        InstantiateCashPackOnCenterLane(16, 16);
        InstantiateCashPackOnCenterLane(73, 73);
        InstantiateCashPackOnCenterLane(74, 74);
        InstantiateCashPackOnCenterLane(75, 75);
        InstantiateCashPackOnCenterLane(76, 76);
        InstantiateCashPackOnCenterLane(120, 120);
        InstantiateCashPackOnCenterLane(121, 121);
        InstantiateCashPackOnCenterLane(122, 122);
        InstantiateCashPackOnCenterLane(123, 123);
    }
    /// <summary>
    /// Point1 and Point2 are 1-based path point numbers forming an inclusive range, and all the
    /// Instantiate helpers share this scheme.
    /// </summary>
    void InstantiateCashPackOnCenterLane(int Point1, int Point2)
    {
        // Random.Range(Point1, Point2 + 1) draws an integer from Point1 to Point2 inclusive, and
        // subtracting 1 turns it into a zero-based child index. For example, (30, 31) gives 30 or
        // 31, so child 29 or 30. The clone keeps identity rotation and has no parent.
        Instantiate(CashPack, PathParent.transform.GetChild(Random.Range(Point1, Point2+1)-1).transform.position + new Vector3(0, 0, 0), Quaternion.identity);
    }
    void InstantiateCashPackOnRightLane(int Point1, int Point2)
    {
        // The right lane is a fixed -14.5 on the world X axis, not along the path's direction, so
        // it sits beside the path only where the path runs along Z. For example, a point at x = 0
        // gives a pack at x = -14.5.
        Instantiate(CashPack, PathParent.transform.GetChild(Random.Range(Point1, Point2 + 1) - 1).transform.position + new Vector3(-14.5f, 0, 0), Quaternion.identity);
    }
    void InstantiateCashPackOnLeftLane(int Point1, int Point2)
    {
        // The left lane is +14.5 on world X, the mirror of the right-lane helper.
        Instantiate(CashPack, PathParent.transform.GetChild(Random.Range(Point1, Point2 + 1) - 1).transform.position + new Vector3(14.5f, 0, 0), Quaternion.identity);
    }
    void InstantiateSlowMotionPackOnCenterLane(int Point1, int Point2)
    {
        Instantiate(SlowMotionPack, PathParent.transform.GetChild(Random.Range(Point1, Point2 + 1) - 1).transform.position + new Vector3(0, 0, 0), Quaternion.identity);
    }
    void InstantiateSlowMotionPackOnRightLane(int Point1, int Point2)
    {
        Instantiate(SlowMotionPack, PathParent.transform.GetChild(Random.Range(Point1, Point2 + 1) - 1).transform.position + new Vector3(-14.5f, 0, 0), Quaternion.identity);
    }
    void InstantiateSlowMotionPackOnLeftLane(int Point1, int Point2)
    {
        Instantiate(SlowMotionPack, PathParent.transform.GetChild(Random.Range(Point1, Point2 + 1) - 1).transform.position + new Vector3(14.5f, 0, 0), Quaternion.identity);
    }
    void InstantiateBoostPackOnCenterLane(int Point1, int Point2)
    {
        Instantiate(BoostPack, PathParent.transform.GetChild(Random.Range(Point1, Point2 + 1) - 1).transform.position + new Vector3(0, 0, 0), Quaternion.identity);
    }
    void InstantiateBoostPackOnRightLane(int Point1, int Point2)
    {
        Instantiate(BoostPack, PathParent.transform.GetChild(Random.Range(Point1, Point2 + 1) - 1).transform.position + new Vector3(-14.5f, 0, 0), Quaternion.identity);
    }
    void InstantiateBoostPackOnLeftLane(int Point1, int Point2)
    {
        Instantiate(BoostPack, PathParent.transform.GetChild(Random.Range(Point1, Point2 + 1) - 1).transform.position + new Vector3(14.5f, 0, 0), Quaternion.identity);
    }
    void InstantiateRevivePackOnCenterLane(int Point1, int Point2)
    {
        // Unlike every other center helper, this one also shifts the pack 5 units along world Z.
        Instantiate(RevivePack, PathParent.transform.GetChild(Random.Range(Point1, Point2 + 1) - 1).transform.position + new Vector3(0, 0, 5), Quaternion.identity);
    }
    void InstantiateRevivePackOnRightLane(int Point1, int Point2)
    {
        // Same right-lane offset as the other packs; this is the only revive helper that Update
        // calls.
        Instantiate(RevivePack, PathParent.transform.GetChild(Random.Range(Point1, Point2 + 1) - 1).transform.position + new Vector3(-14.5f, 0, 0), Quaternion.identity);
    }
}
