/*
 * Spawns fuel and health pick-ups along a path when laps begin, by watching LCM.CurrentLap in
 * Update. The first time laps 1 to 4 are seen, the matching PlaceLapNItems method runs once, using
 * Random.Range draws to pick lanes. Each helper chooses a random child of PathParent between two
 * one-based child numbers set in the Inspector. It then spawns a prefab at that child's position,
 * either in the centre or shifted 14.5 units on world X.
 */
using UnityEngine;

public class PickUpsManager : MonoBehaviour
{
	public GameObject PathParent;
	public hoMove PlayerHomove;
	public LapCountManager LCM;
	/// <summary>
	/// Per-lap latches. Each one is set on the first frame its lap is seen, so that lap's placement
	/// runs at most once while Update keeps reading the same lap number.
	/// </summary>
	private bool once1;
	private bool once2;
	private bool once3;
	private bool once4;
	private bool once5;
	private bool once6;
	public GameObject FuelPackk;
	public GameObject HealthPackk;
	/// <summary>
	/// One-based child numbers under PathParent, read in pairs (Point1/Point2, Point3/Point4) as
	/// inclusive ranges. With the 1000 defaults, GetChild needs index 999 to exist.
	/// </summary>
	public int Lap1_FuelPoint1 = 1000;
	public int Lap1_FuelPoint2 = 1000;
	public int Lap1_FuelPoint3 = 1000;
	public int Lap1_FuelPoint4 = 1000;
	public int Lap2_FuelPoint1 = 1000;
	public int Lap2_FuelPoint2 = 1000;
	public int Lap2_FuelPoint3 = 1000;
	public int Lap2_FuelPoint4 = 1000;
	public int Lap3_FuelPoint1 = 1000;
	public int Lap3_FuelPoint2 = 1000;
	public int Lap3_FuelPoint3 = 1000;
	public int Lap3_FuelPoint4 = 1000;
	public int Lap4_FuelPoint1 = 1000;
	public int Lap4_FuelPoint2 = 1000;
	public int Lap4_FuelPoint3 = 1000;
	public int Lap4_FuelPoint4 = 1000;
	/// <summary>
	/// Health child numbers follow the same one-based inclusive-pair scheme as the fuel fields.
	/// </summary>
	public int Lap1_HealthPoint1 = 1000;
	public int Lap1_HealthPoint2 = 1000;
	public int Lap1_HealthPoint3 = 1000;
	public int Lap1_HealthPoint4 = 1000;
	public int Lap2_HealthPoint1 = 1000;
	public int Lap2_HealthPoint2 = 1000;
	public int Lap2_HealthPoint3 = 1000;
	public int Lap2_HealthPoint4 = 1000;
	public int Lap3_HealthPoint1 = 1000;
	public int Lap3_HealthPoint2 = 1000;
	public int Lap3_HealthPoint3 = 1000;
	public int Lap3_HealthPoint4 = 1000;
	public int Lap4_HealthPoint1 = 1000;
	public int Lap4_HealthPoint2 = 1000;
	public int Lap4_HealthPoint3 = 1000;
	public int Lap4_HealthPoint4 = 1000;

	void Start()
	{
	}

	/// <summary>
	/// At most one branch runs per frame. If CurrentLap skips a value, that lap's items are never
	/// placed. Laps 5 and 6 only set their latches.
	/// </summary>
	void Update()
	{
		if (LCM.CurrentLap == 1 && once1 == false)
		{
			once1 = true;
			PlaceLap1Items();
		}
		else if (LCM.CurrentLap == 2 && once2 == false)
		{
			once2 = true;
			PlaceLap2Items();
		}
		else if (LCM.CurrentLap == 3 && once3 == false)
		{
			once3 = true;
			PlaceLap3Items();
		}
		else if (LCM.CurrentLap == 4 && once4 == false)
		{
			once4 = true;
			PlaceLap4Items();
		}
		else if (LCM.CurrentLap == 5 && once5 == false)
		{
			once5 = true;
		}
		else if (LCM.CurrentLap == 6 && once6 == false)
		{
			once6 = true;
		}
	}

	/// <summary>
	/// Unity's integer Random.Range excludes its max, hence Point2 + 1. For example, 5 and 8 yield
	/// 5 to 8, and subtracting 1 gives child index 4 to 7. The pack spawns there with identity
	/// rotation.
	/// </summary>
	private void InstantiateFuelPack(int Point1, int Point2)
	{
		Instantiate(FuelPackk, PathParent.transform.GetChild(Random.Range(Point1, Point2 + 1) - 1).transform.position, Quaternion.identity);
	}

	/// <summary>
	/// The +14.5 offset is in world space, independent of the child's rotation. The left-lane
	/// helper mirrors it with -14.5.
	/// </summary>
	private void InstantiateFuelPackOnRightLane(int Point1, int Point2)
	{
		Instantiate(FuelPackk, PathParent.transform.GetChild(Random.Range(Point1, Point2 + 1) - 1).transform.position + new Vector3(14.5f, 0, 0), Quaternion.identity);
	}

	private void InstantiateFuelPackOnLeftLane(int Point1, int Point2)
	{
		Instantiate(FuelPackk, PathParent.transform.GetChild(Random.Range(Point1, Point2 + 1) - 1).transform.position + new Vector3(-14.5f, 0, 0), Quaternion.identity);
	}

	/// <summary>
	/// These are the health counterparts of the three fuel helpers, with the same pick and the same
	/// centre, +14.5 and -14.5 positions.
	/// </summary>
	private void InstantiateHealthPack(int Pointt1, int Pointt2)
	{
		Instantiate(HealthPackk, PathParent.transform.GetChild(Random.Range(Pointt1, Pointt2 + 1) - 1).transform.position, Quaternion.identity);
	}

	private void InstantiateHealthPackOnRightLane(int Pointt1, int Pointt2)
	{
		Instantiate(HealthPackk, PathParent.transform.GetChild(Random.Range(Pointt1, Pointt2 + 1) - 1).transform.position + new Vector3(14.5f, 0, 0), Quaternion.identity);
	}

	private void InstantiateHealthPackOnLeftLane(int Pointt1, int Pointt2)
	{
		Instantiate(HealthPackk, PathParent.transform.GetChild(Random.Range(Pointt1, Pointt2 + 1) - 1).transform.position + new Vector3(-14.5f, 0, 0), Quaternion.identity);
	}

	/// <summary>
	/// Lap 1 uses only the Point3/Point4 pairs. A draw of 1 or 2 puts all four fuel packs in the
	/// left or the right lane. A draw of 1 to 3 then picks the lane for one health pack.
	/// </summary>
	private void PlaceLap1Items()
	{
		switch (Random.Range(1, 2 + 1))
		{
		case 1:
			// Each call shifts the window one child further. For example, 10 and 12 give windows
			// 10–12, 11–13, 12–14 and 13–15, so at least Point4 + 3 children are needed. Draws are
			// independent, so two packs can land on the same child.
			InstantiateFuelPackOnLeftLane(Lap1_FuelPoint3, Lap1_FuelPoint4);
			InstantiateFuelPackOnLeftLane(Lap1_FuelPoint3 + 1, Lap1_FuelPoint4 + 1);
			InstantiateFuelPackOnLeftLane(Lap1_FuelPoint3 + 2, Lap1_FuelPoint4 + 2);
			InstantiateFuelPackOnLeftLane(Lap1_FuelPoint3 + 3, Lap1_FuelPoint4 + 3);
			break;
		case 2:
			InstantiateFuelPackOnRightLane(Lap1_FuelPoint3, Lap1_FuelPoint4);
			InstantiateFuelPackOnRightLane(Lap1_FuelPoint3 + 1, Lap1_FuelPoint4 + 1);
			InstantiateFuelPackOnRightLane(Lap1_FuelPoint3 + 2, Lap1_FuelPoint4 + 2);
			InstantiateFuelPackOnRightLane(Lap1_FuelPoint3 + 3, Lap1_FuelPoint4 + 3);
			break;
		}
		switch (Random.Range(1, 3 + 1))
		{
		case 1:
			InstantiateHealthPack(Lap1_HealthPoint3, Lap1_HealthPoint4);
			break;
		case 2:
			InstantiateHealthPackOnRightLane(Lap1_HealthPoint3, Lap1_HealthPoint4);
			break;
		case 3:
			InstantiateHealthPackOnLeftLane(Lap1_HealthPoint3, Lap1_HealthPoint4);
			break;
		}
	}

	/// <summary>
	/// Lap 2 places two four-pack fuel runs, one per fuel pair, each with its own three-way lane
	/// draw. One health pack from the Point3/Point4 pair then goes to the centre or right lane.
	/// </summary>
	private void PlaceLap2Items()
	{
		switch (Random.Range(1, 3 + 1))
		{
		case 1:
			InstantiateFuelPack(Lap2_FuelPoint1, Lap2_FuelPoint2);
			InstantiateFuelPack(Lap2_FuelPoint1 + 1, Lap2_FuelPoint2 + 1);
			InstantiateFuelPack(Lap2_FuelPoint1 + 2, Lap2_FuelPoint2 + 2);
			InstantiateFuelPack(Lap2_FuelPoint1 + 3, Lap2_FuelPoint2 + 3);
			break;
		case 2:
			InstantiateFuelPackOnRightLane(Lap2_FuelPoint1, Lap2_FuelPoint2);
			InstantiateFuelPackOnRightLane(Lap2_FuelPoint1 + 1, Lap2_FuelPoint2 + 1);
			InstantiateFuelPackOnRightLane(Lap2_FuelPoint1 + 2, Lap2_FuelPoint2 + 2);
			InstantiateFuelPackOnRightLane(Lap2_FuelPoint1 + 3, Lap2_FuelPoint2 + 3);
			break;
		case 3:
			InstantiateFuelPackOnLeftLane(Lap2_FuelPoint1, Lap2_FuelPoint2);
			InstantiateFuelPackOnLeftLane(Lap2_FuelPoint1 + 1, Lap2_FuelPoint2 + 1);
			InstantiateFuelPackOnLeftLane(Lap2_FuelPoint1 + 2, Lap2_FuelPoint2 + 2);
			InstantiateFuelPackOnLeftLane(Lap2_FuelPoint1 + 3, Lap2_FuelPoint2 + 3);
			break;
		}
		switch (Random.Range(1, 3 + 1))
		{
		case 1:
			InstantiateFuelPack(Lap2_FuelPoint3, Lap2_FuelPoint4);
			InstantiateFuelPack(Lap2_FuelPoint3 + 1, Lap2_FuelPoint4 + 1);
			InstantiateFuelPack(Lap2_FuelPoint3 + 2, Lap2_FuelPoint4 + 2);
			InstantiateFuelPack(Lap2_FuelPoint3 + 3, Lap2_FuelPoint4 + 3);
			break;
		case 2:
			InstantiateFuelPackOnRightLane(Lap2_FuelPoint3, Lap2_FuelPoint4);
			InstantiateFuelPackOnRightLane(Lap2_FuelPoint3 + 1, Lap2_FuelPoint4 + 1);
			InstantiateFuelPackOnRightLane(Lap2_FuelPoint3 + 2, Lap2_FuelPoint4 + 2);
			InstantiateFuelPackOnRightLane(Lap2_FuelPoint3 + 3, Lap2_FuelPoint4 + 3);
			break;
		case 3:
			InstantiateFuelPackOnLeftLane(Lap2_FuelPoint3, Lap2_FuelPoint4);
			InstantiateFuelPackOnLeftLane(Lap2_FuelPoint3 + 1, Lap2_FuelPoint4 + 1);
			InstantiateFuelPackOnLeftLane(Lap2_FuelPoint3 + 2, Lap2_FuelPoint4 + 2);
			InstantiateFuelPackOnLeftLane(Lap2_FuelPoint3 + 3, Lap2_FuelPoint4 + 3);
			break;
		}
		switch (Random.Range(1, 2 + 1))
		{
		case 1:
			InstantiateHealthPack(Lap2_HealthPoint3, Lap2_HealthPoint4);
			break;
		case 2:
			InstantiateHealthPackOnRightLane(Lap2_HealthPoint3, Lap2_HealthPoint4);
			break;
		}
	}

	/// <summary>
	/// Lap 3: the first fuel run can take any lane, but the second only right or left. One health
	/// pack from pair 1/2 takes a drawn lane, and one from pair 3/4 always goes in the centre.
	/// </summary>
	private void PlaceLap3Items()
	{
		switch (Random.Range(1, 3 + 1))
		{
		case 1:
			InstantiateFuelPack(Lap3_FuelPoint1, Lap3_FuelPoint2);
			InstantiateFuelPack(Lap3_FuelPoint1 + 1, Lap3_FuelPoint2 + 1);
			InstantiateFuelPack(Lap3_FuelPoint1 + 2, Lap3_FuelPoint2 + 2);
			InstantiateFuelPack(Lap3_FuelPoint1 + 3, Lap3_FuelPoint2 + 3);
			break;
		case 2:
			InstantiateFuelPackOnRightLane(Lap3_FuelPoint1, Lap3_FuelPoint2);
			InstantiateFuelPackOnRightLane(Lap3_FuelPoint1 + 1, Lap3_FuelPoint2 + 1);
			InstantiateFuelPackOnRightLane(Lap3_FuelPoint1 + 2, Lap3_FuelPoint2 + 2);
			InstantiateFuelPackOnRightLane(Lap3_FuelPoint1 + 3, Lap3_FuelPoint2 + 3);
			break;
		case 3:
			InstantiateFuelPackOnLeftLane(Lap3_FuelPoint1, Lap3_FuelPoint2);
			InstantiateFuelPackOnLeftLane(Lap3_FuelPoint1 + 1, Lap3_FuelPoint2 + 1);
			InstantiateFuelPackOnLeftLane(Lap3_FuelPoint1 + 2, Lap3_FuelPoint2 + 2);
			InstantiateFuelPackOnLeftLane(Lap3_FuelPoint1 + 3, Lap3_FuelPoint2 + 3);
			break;
		}
		switch (Random.Range(1, 2 + 1))
		{
		case 1:
			InstantiateFuelPackOnRightLane(Lap3_FuelPoint3, Lap3_FuelPoint4);
			InstantiateFuelPackOnRightLane(Lap3_FuelPoint3 + 1, Lap3_FuelPoint4 + 1);
			InstantiateFuelPackOnRightLane(Lap3_FuelPoint3 + 2, Lap3_FuelPoint4 + 2);
			InstantiateFuelPackOnRightLane(Lap3_FuelPoint3 + 3, Lap3_FuelPoint4 + 3);
			break;
		case 2:
			InstantiateFuelPackOnLeftLane(Lap3_FuelPoint3, Lap3_FuelPoint4);
			InstantiateFuelPackOnLeftLane(Lap3_FuelPoint3 + 1, Lap3_FuelPoint4 + 1);
			InstantiateFuelPackOnLeftLane(Lap3_FuelPoint3 + 2, Lap3_FuelPoint4 + 2);
			InstantiateFuelPackOnLeftLane(Lap3_FuelPoint3 + 3, Lap3_FuelPoint4 + 3);
			break;
		}
		switch (Random.Range(1, 3 + 1))
		{
		case 1:
			InstantiateHealthPack(Lap3_HealthPoint1, Lap3_HealthPoint2);
			break;
		case 2:
			InstantiateHealthPackOnRightLane(Lap3_HealthPoint1, Lap3_HealthPoint2);
			break;
		case 3:
			InstantiateHealthPackOnLeftLane(Lap3_HealthPoint1, Lap3_HealthPoint2);
			break;
		}
		InstantiateHealthPack(Lap3_HealthPoint3, Lap3_HealthPoint4);
	}

	/// <summary>
	/// Lap 4: the fuel run is always in the centre lane, and each health pair gets one pack in an
	/// independently drawn lane.
	/// </summary>
	private void PlaceLap4Items()
	{
		InstantiateFuelPack(Lap4_FuelPoint1, Lap4_FuelPoint2);
		InstantiateFuelPack(Lap4_FuelPoint1 + 1, Lap4_FuelPoint2 + 1);
		InstantiateFuelPack(Lap4_FuelPoint1 + 2, Lap4_FuelPoint2 + 2);
		InstantiateFuelPack(Lap4_FuelPoint1 + 3, Lap4_FuelPoint2 + 3);
		switch (Random.Range(1, 3 + 1))
		{
		case 1:
			InstantiateHealthPack(Lap4_HealthPoint1, Lap4_HealthPoint2);
			break;
		case 2:
			InstantiateHealthPackOnRightLane(Lap4_HealthPoint1, Lap4_HealthPoint2);
			break;
		case 3:
			InstantiateHealthPackOnLeftLane(Lap4_HealthPoint1, Lap4_HealthPoint2);
			break;
		}
		switch (Random.Range(1, 3 + 1))
		{
		case 1:
			InstantiateHealthPack(Lap4_HealthPoint3, Lap4_HealthPoint4);
			break;
		case 2:
			InstantiateHealthPackOnRightLane(Lap4_HealthPoint3, Lap4_HealthPoint4);
			break;
		case 3:
			InstantiateHealthPackOnLeftLane(Lap4_HealthPoint3, Lap4_HealthPoint4);
			break;
		}
	}
}
