/*
 * Spawns collectable pickups along a track as the race reaches each of eight laps, reading the
 * current lap from the LapCountManager every frame. Each path point is a child of PathParent,
 * addressed by a 1-based number. A spawn helper picks a point from an inclusive number range,
 * converts it to a child index and instantiates a prefab at that point's position, shifted
 * sideways by 14.5 world units for the left or right lane. Per-lap placement methods call these
 * helpers with fixed point numbers for cash, and place one boost or slow-motion pack on a randomly
 * chosen lane. The stored CARS_PATTERN setting decides on which side lane some cash rows go, and
 * one-shot flags make each lap's layout spawn at most once.
 */
using UnityEngine;

public class CashPickUpManagerL3 : MonoBehaviour
{
    /// <summary>
    /// Prefabs cloned by the spawn helpers. PathParent is not cloned; it supplies the path points,
    /// so its child order defines what each point number means.
    /// </summary>
    public GameObject CashPack, SlowMotionPack, BoostPack, RevivePack, PathParent;
    /// <summary>
    /// Source of CurrentLap, polled every frame; values outside 1 to 8 spawn nothing.
    /// </summary>
    public LapCountManager LCM;

    /// <summary>
    /// One-shot guards, onceN for lap N. Nothing in this class clears them, so a lap number seen
    /// again later does not spawn its pickups a second time.
    /// </summary>
    bool once1, once2, once3, once4, once5, once6, once7, once8;

    // Update is called once per frame
    void Update()
    {
        // The else-if chain handles at most one lap per frame and checks only the current lap
        // number. If CurrentLap goes from 1 straight to 3, lap 2's layout is not placed unless
        // CurrentLap later becomes 2.
        if(LCM.CurrentLap == 1 && !once1)
        {
            // The flag is set on the first frame that sees this lap, so following frames that
            // still report the same lap skip this branch.
            once1 = true;
            PlaceLap1Cash();
            PlaceLap1BoostAndSlowMotionPickUps();
		}
		else if(LCM.CurrentLap == 2 && !once2)
		{
            once2 = true;
            PlaceLap2Cash();
            PlaceLap2BoostAndSlowMotionPickUps();
		}
		else if(LCM.CurrentLap == 3 && !once3)
		{
            once3 = true;
            PlaceLap3Cash();
            PlaceLap3BoostAndSlowMotionPickUps();
		}
		else if(LCM.CurrentLap == 4 && !once4)
		{
            once4 = true;
            PlaceLap4Cash();
            PlaceLap4BoostAndSlowMotionPickUps();
            // Lap 4 is the only lap that also gets a revive pack. It always goes on the right lane
            // at point 4, since the range 4 to 4 leaves no randomness.
            InstantiateRevivePackOnRightLane(4, 4);
		}
		else if(LCM.CurrentLap == 5 && !once5)
		{
            once5 = true;
            PlaceLap5Cash();
            PlaceLap5BoostAndSlowMotionPickUps();
		}
		else if(LCM.CurrentLap == 6 && !once6)
		{
            once6 = true;
            PlaceLap6Cash();
            PlaceLap6BoostAndSlowMotionPickUps();
		}
		else if(LCM.CurrentLap == 7 && !once7)
		{
            once7 = true;
            PlaceLap7Cash();
            PlaceLap7BoostAndSlowMotionPickUps();
		}
		else if(LCM.CurrentLap == 8 && !once8)
		{
            once8 = true;
            PlaceLap8Cash();
            PlaceLap8BoostAndSlowMotionPickUps();
		}
    }

    void PlaceLap1BoostAndSlowMotionPickUps()
	{
        // The integer overload of Random.Range excludes its maximum, so this yields 1, 2 or 3 with
        // equal chance and every case is reachable.
        switch (UnityEngine.Random.Range(1, 4))
        {
            case 1:
                // The point range 21 to 25 is inclusive: the helper draws one of 21 to 25 and
                // reads child index 20 to 24.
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
    /// Laps 2, 3, 5 and 7 place a boost pack instead of a slow-motion pack, with the same
    /// one-in-three lane choice.
    /// </summary>
    void PlaceLap2BoostAndSlowMotionPickUps()
    {
        switch (UnityEngine.Random.Range(1, 4))
        {
            case 1:
                InstantiateBoostPackOnCenterLane(8, 10);
                break;
            case 2:
                InstantiateBoostPackOnRightLane(8, 10);
                break;
            case 3:
                InstantiateBoostPackOnLeftLane(8, 10);
                break;

        }
    }

    void PlaceLap3BoostAndSlowMotionPickUps()
    {
        switch (UnityEngine.Random.Range(1, 4))
        {
            case 1:
                // A two-point range: point 10 or 11, which is child index 9 or 10.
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

    void PlaceLap4BoostAndSlowMotionPickUps()
    {
        switch (UnityEngine.Random.Range(1, 4))
        {
            case 1:
                // The widest slow-motion range here, with eleven possible points from 50 to 60.
                InstantiateSlowMotionPackOnCenterLane(50, 60);
                break;
            case 2:
                InstantiateSlowMotionPackOnRightLane(50, 60);
                break;
            case 3:
                InstantiateSlowMotionPackOnLeftLane(50, 60);
                break;

        }
    }

    void PlaceLap5BoostAndSlowMotionPickUps()
    {
        switch (UnityEngine.Random.Range(1, 4))
        {
            case 1:
                // Laps 5 and 7 use the same boost range, points 121 to 128, so PathParent needs at
                // least 128 children for these to spawn.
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

    void PlaceLap6BoostAndSlowMotionPickUps()
    {
        switch (UnityEngine.Random.Range(1, 4))
        {
            case 1:
                // Both bounds are 25, so only the lane is random and the pack always sits at point
                // 25. Lap 8 repeats this layout exactly.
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

    void PlaceLap7BoostAndSlowMotionPickUps()
    {
        switch (UnityEngine.Random.Range(1, 4))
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

    void PlaceLap8BoostAndSlowMotionPickUps()
    {
        switch (UnityEngine.Random.Range(1, 4))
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
    /// Every cash call passes equal bounds, so cash positions are fixed and the only variation
    /// comes from CARS_PATTERN.
    /// </summary>
    void PlaceLap1Cash()
	{
        InstantiateCashPackOnCenterLane(6, 6);
        InstantiateCashPackOnCenterLane(7, 7);
        InstantiateCashPackOnCenterLane(8, 8);

        // PlayerPrefs returns 0 when the key is absent. A value of 0, or any value outside 1 to
        // 10, matches neither branch, so this side row is skipped and only the centre rows are
        // placed. Odd patterns put this row on the left lane and even ones on the right.
        if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 1 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 3 ||PlayerPrefs.GetInt("CARS_PATTERN", 0) == 5 ||PlayerPrefs.GetInt("CARS_PATTERN", 0) == 7 ||PlayerPrefs.GetInt("CARS_PATTERN", 0) == 9)
		{
            InstantiateCashPackOnLeftLane(35, 35);
            InstantiateCashPackOnLeftLane(37, 37);
            InstantiateCashPackOnLeftLane(39, 39);
            InstantiateCashPackOnLeftLane(41, 41);
		}
		else if(PlayerPrefs.GetInt("CARS_PATTERN", 0) == 2 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 4 ||PlayerPrefs.GetInt("CARS_PATTERN", 0) == 6 ||PlayerPrefs.GetInt("CARS_PATTERN", 0) == 8 ||PlayerPrefs.GetInt("CARS_PATTERN", 0) == 10)
		{
            InstantiateCashPackOnRightLane(35, 35);
            InstantiateCashPackOnRightLane(37, 37);
            InstantiateCashPackOnRightLane(39, 39);
            InstantiateCashPackOnRightLane(41, 41);
		}

        // An unconditional centre row at points 91, 93, 95 and 97, one pack on every other point.
        InstantiateCashPackOnCenterLane(91, 91);
        InstantiateCashPackOnCenterLane(93, 93);
        InstantiateCashPackOnCenterLane(95, 95);
        InstantiateCashPackOnCenterLane(97, 97);

	}

	/// <summary>
	/// The two side rows here use opposite lanes for the same pattern. Odd patterns get points 37
	/// to 40 on the left and 127 to 133 on the right; even patterns swap both.
	/// </summary>
	void PlaceLap2Cash()
    {
        if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 1 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 3 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 5 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 7 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 9)
        {
            InstantiateCashPackOnLeftLane(37, 37);
            InstantiateCashPackOnLeftLane(38, 38);
            InstantiateCashPackOnLeftLane(39, 39);
            InstantiateCashPackOnLeftLane(40, 40);
        }
        else if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 2 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 4 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 6 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 8 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 10)
        {
            InstantiateCashPackOnRightLane(37, 37);
            InstantiateCashPackOnRightLane(38, 38);
            InstantiateCashPackOnRightLane(39, 39);
            InstantiateCashPackOnRightLane(40, 40);
        }

        InstantiateCashPackOnCenterLane(55, 55);
        InstantiateCashPackOnCenterLane(56, 56);
        InstantiateCashPackOnCenterLane(57, 57);
        InstantiateCashPackOnCenterLane(73, 73);
        InstantiateCashPackOnCenterLane(74, 74);
        InstantiateCashPackOnCenterLane(75, 75);

        // The test order is reversed relative to the first block: even patterns are checked first
        // here and map to the left lane.
        if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 2 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 4 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 6 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 8 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 10)
        {
            InstantiateCashPackOnLeftLane(127, 127);
            InstantiateCashPackOnLeftLane(129, 129);
            InstantiateCashPackOnLeftLane(131, 131);
            InstantiateCashPackOnLeftLane(133, 133);
        }
        else if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 1 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 3 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 5 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 7 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 9)
        {
            InstantiateCashPackOnRightLane(127, 127);
            InstantiateCashPackOnRightLane(129, 129);
            InstantiateCashPackOnRightLane(131, 131);
            InstantiateCashPackOnRightLane(133, 133);
        }

    }

    /// <summary>
    /// Odd patterns put the side row on the right lane and even ones on the left, the reverse of
    /// lap 1's mapping. Laps 4 to 7 follow this same odd-right, even-left rule.
    /// </summary>
    void PlaceLap3Cash()
    {
        if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 2 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 4 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 6 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 8 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 10)
        {
            InstantiateCashPackOnLeftLane(14, 14);
            InstantiateCashPackOnLeftLane(16, 16);
            InstantiateCashPackOnLeftLane(18, 18);
            InstantiateCashPackOnLeftLane(20, 20);
        }
        else if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 1 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 3 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 5 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 7 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 9)
        {
            InstantiateCashPackOnRightLane(14, 14);
            InstantiateCashPackOnRightLane(16, 16);
            InstantiateCashPackOnRightLane(18, 18);
            InstantiateCashPackOnRightLane(20, 20);
        }

        // Centre cash after the side row: three packs on alternate points from 33 to 37, then a
        // pair at 59 and 60.
        InstantiateCashPackOnCenterLane(33, 33);
        InstantiateCashPackOnCenterLane(35, 35);
        InstantiateCashPackOnCenterLane(37, 37);
        InstantiateCashPackOnCenterLane(59, 59);
        InstantiateCashPackOnCenterLane(60, 60);

        InstantiateCashPackOnCenterLane(91, 91);
        InstantiateCashPackOnCenterLane(92, 92);
        InstantiateCashPackOnCenterLane(93, 93);
        InstantiateCashPackOnCenterLane(124, 124);
        InstantiateCashPackOnCenterLane(125, 125);
        InstantiateCashPackOnCenterLane(126, 126);
    }

    /// <summary>
    /// A side row of three consecutive points, 30 to 32, is followed by four centre rows of three.
    /// With a pattern outside 1 to 10, this lap places 12 packs instead of 15.
    /// </summary>
    void PlaceLap4Cash()
    {
        if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 2 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 4 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 6 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 8 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 10)
        {
            InstantiateCashPackOnLeftLane(30, 30);
            InstantiateCashPackOnLeftLane(31, 31);
            InstantiateCashPackOnLeftLane(32, 32);
        }
        else if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 1 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 3 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 5 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 7 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 9)
        {
            InstantiateCashPackOnRightLane(30, 30);
            InstantiateCashPackOnRightLane(31, 31);
            InstantiateCashPackOnRightLane(32, 32);
        }

        InstantiateCashPackOnCenterLane(60, 60);
        InstantiateCashPackOnCenterLane(62, 62);
        InstantiateCashPackOnCenterLane(64, 64);

        InstantiateCashPackOnCenterLane(103, 103);
        InstantiateCashPackOnCenterLane(104, 104);
        InstantiateCashPackOnCenterLane(105, 105);

        InstantiateCashPackOnCenterLane(113, 113);
        InstantiateCashPackOnCenterLane(114, 114);
        InstantiateCashPackOnCenterLane(115, 115);

        InstantiateCashPackOnCenterLane(135, 135);
        InstantiateCashPackOnCenterLane(136, 136);
        InstantiateCashPackOnCenterLane(137, 137);

    }

    /// <summary>
    /// Lap 5 places one side row at points 22 to 24 between centre rows at 7 to 9, 60 to 62 and 127
    /// to 129.
    /// </summary>
    void PlaceLap5Cash()
    {
        InstantiateCashPackOnCenterLane(7, 7);
        InstantiateCashPackOnCenterLane(8, 8);
        InstantiateCashPackOnCenterLane(9, 9);

        if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 1 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 3 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 5 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 7 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 9)
        {
            InstantiateCashPackOnRightLane(22, 22);
            InstantiateCashPackOnRightLane(23, 23);
            InstantiateCashPackOnRightLane(24, 24);
        }
        else if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 2 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 4 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 6 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 8 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 10)
        {
            InstantiateCashPackOnLeftLane(22, 22);
            InstantiateCashPackOnLeftLane(23, 23);
            InstantiateCashPackOnLeftLane(24, 24);
        }

        InstantiateCashPackOnCenterLane(60, 60);
        InstantiateCashPackOnCenterLane(61, 61);
        InstantiateCashPackOnCenterLane(62, 62);

        InstantiateCashPackOnCenterLane(127, 127);
        InstantiateCashPackOnCenterLane(128, 128);
        InstantiateCashPackOnCenterLane(129, 129);
    }

    /// <summary>
    /// The smallest lap layout: three centre packs at the start, a side row at 34 to 36, then three
    /// more centre packs at 75 to 77.
    /// </summary>
    void PlaceLap6Cash()
    {
        InstantiateCashPackOnCenterLane(9, 9);
        InstantiateCashPackOnCenterLane(10, 10);
        InstantiateCashPackOnCenterLane(11, 11);

        if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 1 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 3 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 5 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 7 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 9)
        {
            InstantiateCashPackOnRightLane(34, 34);
            InstantiateCashPackOnRightLane(35, 35);
            InstantiateCashPackOnRightLane(36, 36);
        }
        else if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 2 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 4 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 6 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 8 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 10)
        {
            InstantiateCashPackOnLeftLane(34, 34);
            InstantiateCashPackOnLeftLane(35, 35);
            InstantiateCashPackOnLeftLane(36, 36);
        }

        InstantiateCashPackOnCenterLane(75, 75);
        InstantiateCashPackOnCenterLane(76, 76);
        InstantiateCashPackOnCenterLane(77, 77);
    }

    /// <summary>
    /// Unlike lap 2, both side rows in lap 7 use the same lane for a given pattern. Odd patterns
    /// put points 7, 8 and 131 to 133 all on the right.
    /// </summary>
    void PlaceLap7Cash()
    {
        if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 1 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 3 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 5 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 7 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 9)
        {
            InstantiateCashPackOnRightLane(7, 7);
            InstantiateCashPackOnRightLane(8, 8);
        }
        else if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 2 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 4 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 6 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 8 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 10)
        {
            InstantiateCashPackOnLeftLane(7, 7);
            InstantiateCashPackOnLeftLane(8, 8);
        }

        InstantiateCashPackOnCenterLane(35, 35);
        InstantiateCashPackOnCenterLane(36, 36);
        InstantiateCashPackOnCenterLane(37, 37);

        InstantiateCashPackOnCenterLane(53, 53);
        InstantiateCashPackOnCenterLane(54, 54);
        InstantiateCashPackOnCenterLane(55, 55);

        if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 1 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 3 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 5 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 7 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 9)
        {
            InstantiateCashPackOnRightLane(131, 131);
            InstantiateCashPackOnRightLane(132, 132);
            InstantiateCashPackOnRightLane(133, 133);
        }
        else if (PlayerPrefs.GetInt("CARS_PATTERN", 0) == 2 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 4 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 6 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 8 || PlayerPrefs.GetInt("CARS_PATTERN", 0) == 10)
        {
            InstantiateCashPackOnLeftLane(131, 131);
            InstantiateCashPackOnLeftLane(132, 132);
            InstantiateCashPackOnLeftLane(133, 133);
        }
    }

    /// <summary>
    /// Lap 8 ignores CARS_PATTERN entirely; all 16 packs go on the centre lane.
    /// </summary>
    void PlaceLap8Cash()
    {
        InstantiateCashPackOnCenterLane(10, 10);
        InstantiateCashPackOnCenterLane(11, 11);
        InstantiateCashPackOnCenterLane(12, 12);

        InstantiateCashPackOnCenterLane(38, 38);
        InstantiateCashPackOnCenterLane(39, 39);
        InstantiateCashPackOnCenterLane(40, 40);

        InstantiateCashPackOnCenterLane(61, 61);
        InstantiateCashPackOnCenterLane(62, 62);
        InstantiateCashPackOnCenterLane(63, 63);

        InstantiateCashPackOnCenterLane(111, 111);
        InstantiateCashPackOnCenterLane(112, 112);
        InstantiateCashPackOnCenterLane(113, 113);

        InstantiateCashPackOnCenterLane(134, 134);
        InstantiateCashPackOnCenterLane(135, 135);
        InstantiateCashPackOnCenterLane(136, 136);

        // This extends the preceding row to four consecutive points, 134 to 137. Point 137 is the
        // highest number used in this class (lap 4 uses it too), so PathParent needs at least 137
        // children.
        InstantiateCashPackOnCenterLane(137, 137);
    }


    /// <summary>
    /// Point1 and Point2 are 1-based path point numbers, and both are inclusive. Adding 1 to Point2
    /// offsets Random.Range's exclusive upper bound, and subtracting 1 turns the drawn number into
    /// a child index. For example, (6, 6) draws from Range(6, 7), which can only return 6, and the
    /// pack lands on child 5. Point1 must be at least 1 and Point2 no greater than PathParent's
    /// child count, or GetChild receives an out-of-range index.
    /// </summary>
    void InstantiateCashPackOnCenterLane(int Point1, int Point2)
	{
        int x = UnityEngine.Random.Range(Point1, Point2 + 1);
		// The zero offset keeps the pack on the path point itself. Rotation is always identity,
		// whatever the track's direction.
		Instantiate(CashPack, PathParent.transform.GetChild(x - 1).transform.position + new Vector3(0, 0, 0), Quaternion.identity);
	}

	/// <summary>
	/// The right lane is a fixed shift of -14.5 on world X from the path point, applied the same
	/// way at every point whatever the path's heading.
	/// </summary>
	void InstantiateCashPackOnRightLane(int Point1, int Point2)
	{
        int x = UnityEngine.Random.Range(Point1, Point2 + 1);
		Instantiate(CashPack, PathParent.transform.GetChild(x - 1).transform.position + new Vector3(-14.5f, 0, 0), Quaternion.identity);
	}

	/// <summary>
	/// The left lane mirrors the right with +14.5 on world X.
	/// </summary>
	void InstantiateCashPackOnLeftLane(int Point1, int Point2)
	{
        int x = UnityEngine.Random.Range(Point1, Point2 + 1);
        Instantiate(CashPack, PathParent.transform.GetChild(x - 1).transform.position + new Vector3(14.5f, 0, 0), Quaternion.identity);
	}

	/// <summary>
	/// Same 1-based inclusive range and index conversion as the cash helpers, done inline. For
	/// example, (50, 60) draws a point from 50 to 60 and reads child 49 to 59.
	/// </summary>
	void InstantiateSlowMotionPackOnCenterLane(int Point1, int Point2)
	{
		Instantiate(SlowMotionPack, PathParent.transform.GetChild(UnityEngine.Random.Range(Point1, Point2 + 1) - 1).transform.position + new Vector3(0, 0, 0), Quaternion.identity);
	}

	void InstantiateSlowMotionPackOnRightLane(int Point1, int Point2)
	{
		Instantiate(SlowMotionPack, PathParent.transform.GetChild(UnityEngine.Random.Range(Point1, Point2 + 1) - 1).transform.position + new Vector3(-14.5f, 0, 0), Quaternion.identity);
	}

	void InstantiateSlowMotionPackOnLeftLane(int Point1, int Point2)
	{
		Instantiate(SlowMotionPack, PathParent.transform.GetChild(UnityEngine.Random.Range(Point1, Point2 + 1) - 1).transform.position + new Vector3(14.5f, 0, 0), Quaternion.identity);
	}

    /// <summary>
    /// The boost helpers follow the same pattern with only the prefab changed. Their lanes use the
    /// same X offsets of 0, -14.5 and +14.5.
    /// </summary>
    void InstantiateBoostPackOnCenterLane(int Point1, int Point2)
    {
        Instantiate(BoostPack, PathParent.transform.GetChild(UnityEngine.Random.Range(Point1, Point2 + 1) - 1).transform.position + new Vector3(0, 0, 0), Quaternion.identity);
    }

    void InstantiateBoostPackOnRightLane(int Point1, int Point2)
    {
        Instantiate(BoostPack, PathParent.transform.GetChild(UnityEngine.Random.Range(Point1, Point2 + 1) - 1).transform.position + new Vector3(-14.5f, 0, 0), Quaternion.identity);
    }

    void InstantiateBoostPackOnLeftLane(int Point1, int Point2)
    {
        Instantiate(BoostPack, PathParent.transform.GetChild(UnityEngine.Random.Range(Point1, Point2 + 1) - 1).transform.position + new Vector3(14.5f, 0, 0), Quaternion.identity);
    }

    /// <summary>
    /// Unlike the other centre-lane helpers, this one adds 5 on world Z instead of using the bare
    /// point position.
    /// </summary>
    void InstantiateRevivePackOnCenterLane(int Point1, int Point2)
    {
        Instantiate(RevivePack, PathParent.transform.GetChild(UnityEngine.Random.Range(Point1, Point2 + 1) - 1).transform.position + new Vector3(0, 0, 5), Quaternion.identity);
    }

    /// <summary>
    /// Places the lap 4 revive pack, with the same -14.5 X right-lane offset and no Z shift.
    /// </summary>
    void InstantiateRevivePackOnRightLane(int Point1, int Point2)
    {
        Instantiate(RevivePack, PathParent.transform.GetChild(UnityEngine.Random.Range(Point1, Point2 + 1) - 1).transform.position + new Vector3(-14.5f, 0, 0), Quaternion.identity);
    }
}
