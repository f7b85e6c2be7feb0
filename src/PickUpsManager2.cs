/*
 * Spawns fuel and health pick-ups on children of PathParent the first time LCM.CurrentLap reaches
 * 1, 2 or 3, with every lane fixed rather than drawn. Update latches each lap with a once flag so
 * its placement runs a single time, and laps 4 to 6 only set their flags. Each helper picks a
 * child uniformly between two one-based child numbers (inclusive, minus 1 for GetChild). It spawns
 * at that child's position, optionally shifted 14 units on world X.
 */
using UnityEngine;

public class PickUpsManager2 : MonoBehaviour
{
	public GameObject PathParent;
	public hoMove PlayerHomove;
	public LapCountManager LCM;
	private bool once1;
	private bool once2;
	private bool once3;
	private bool once4;
	private bool once5;
	private bool once6;
	public GameObject FuelPackk;
	public GameObject HealthPackk;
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
	/// At most one branch runs per frame, and a lap number that CurrentLap skips never gets its
	/// items.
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

	private void InstantiateFuelPack(int Point1, int Point2)
	{
		// Random.Range(Point1, Point2 + 1) returns Point1 to Point2 inclusive. For example, 3 and
		// 4 give child index 2 or 3.
		Instantiate(FuelPackk, PathParent.transform.GetChild(Random.Range(Point1, Point2 + 1) - 1).transform.position, Quaternion.identity);
	}

	private void InstantiateFuelPackOnRightLane(int Point1, int Point2)
	{
		// The ±14 shift is in world X, independent of the child's rotation. The left-lane and
		// health-lane helpers use the same shift.
		Instantiate(FuelPackk, PathParent.transform.GetChild(Random.Range(Point1, Point2 + 1) - 1).transform.position + new Vector3(14, 0, 0), Quaternion.identity);
	}

	private void InstantiateFuelPackOnLeftLane(int Point1, int Point2)
	{
		Instantiate(FuelPackk, PathParent.transform.GetChild(Random.Range(Point1, Point2 + 1) - 1).transform.position + new Vector3(-14, 0, 0), Quaternion.identity);
	}

	private void InstantiateHealthPack(int Pointt1, int Pointt2)
	{
		Instantiate(HealthPackk, PathParent.transform.GetChild(Random.Range(Pointt1, Pointt2 + 1) - 1).transform.position, Quaternion.identity);
	}

	private void InstantiateHealthPackOnRightLane(int Pointt1, int Pointt2)
	{
		Instantiate(HealthPackk, PathParent.transform.GetChild(Random.Range(Pointt1, Pointt2 + 1) - 1).transform.position + new Vector3(14, 0, 0), Quaternion.identity);
	}

	private void InstantiateHealthPackOnLeftLane(int Pointt1, int Pointt2)
	{
		Instantiate(HealthPackk, PathParent.transform.GetChild(Random.Range(Pointt1, Pointt2 + 1) - 1).transform.position + new Vector3(-14, 0, 0), Quaternion.identity);
	}

	/// <summary>
	/// Laps 1 and 2 each spawn four centre-lane items, one per pair. With the 1000 defaults,
	/// GetChild needs index 999 to exist.
	/// </summary>
	private void PlaceLap1Items()
	{
		InstantiateFuelPack(Lap1_FuelPoint1, Lap1_FuelPoint2);
		InstantiateFuelPack(Lap1_FuelPoint3, Lap1_FuelPoint4);
		InstantiateHealthPack(Lap1_HealthPoint1, Lap1_HealthPoint2);
		InstantiateHealthPack(Lap1_HealthPoint3, Lap1_HealthPoint4);
	}

	private void PlaceLap2Items()
	{
		InstantiateFuelPack(Lap2_FuelPoint1, Lap2_FuelPoint2);
		InstantiateFuelPack(Lap2_FuelPoint3, Lap2_FuelPoint4);
		InstantiateHealthPack(Lap2_HealthPoint1, Lap2_HealthPoint2);
		InstantiateHealthPack(Lap2_HealthPoint3, Lap2_HealthPoint4);
	}

	/// <summary>
	/// Lap 3 still places four single items, but moves them sideways: fuel from pair 1/2 goes left,
	/// fuel from pair 3/4 goes right, and both health packs go right.
	/// </summary>
	private void PlaceLap3Items()
	{
		InstantiateFuelPackOnLeftLane(Lap3_FuelPoint1, Lap3_FuelPoint2);
		InstantiateFuelPackOnRightLane(Lap3_FuelPoint3, Lap3_FuelPoint4);
		InstantiateHealthPackOnRightLane(Lap3_HealthPoint1, Lap3_HealthPoint2);
		InstantiateHealthPackOnRightLane(Lap3_HealthPoint3, Lap3_HealthPoint4);
	}
}
