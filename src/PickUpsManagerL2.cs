/*
 * Spawns fuel and health pickups along a path as each lap of a race begins. Update polls the lap
 * manager's CurrentLap every frame. The first time it sees a lap from 1 to 6, it calls that lap's
 * placement method, guarded by a one-shot flag. Each placement method takes the point pairs set in
 * the Inspector and picks random children of PathParent through the six instantiate helpers. Those
 * helpers drop a prefab on the chosen point or shift it sideways into a lane. This class does not
 * keep or remove the pickups it spawns.
 */
using UnityEngine;
using UnityEngine.UI;

public class PickUpsManagerL2 : MonoBehaviour {

	/// <summary>
	/// Its children are read by index as spawn points, and the point numbers below are 1-based
	/// positions in this child list.
	/// </summary>
	public GameObject PathParent;
	public hoMove PlayerHomove;
	/// <summary>
	/// Only its CurrentLap is read, once per frame in Update.
	/// </summary>
	public LapCountManager LCM;
	/// <summary>
	/// There is one flag per lap. Each is set before that lap's placement and never cleared, so
	/// returning to a lap number spawns nothing new.
	/// </summary>
	private bool once1;
	private bool once2;
	private bool once3;
	private bool once4;
	private bool once5;
	private bool once6;

	/// <summary>
	/// Each of these prefabs is cloned at the world position picked by the helpers, with no
	/// rotation.
	/// </summary>
	public GameObject FuelPackk;
	public GameObject HealthPackk;

	/// <summary>
	/// Each lap's Point1/Point2 and Point3/Point4 form two inclusive ranges of 1-based child
	/// numbers. Left at 1000, a point refers to child index 999, so the path needs at least that
	/// many children or GetChild fails.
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

	public int Lap5_FuelPoint1 = 1000;
	public int Lap5_FuelPoint2 = 1000;
	public int Lap5_FuelPoint3 = 1000;
	public int Lap5_FuelPoint4 = 1000;

	public int Lap6_FuelPoint1 = 1000;
	public int Lap6_FuelPoint2 = 1000;
	public int Lap6_FuelPoint3 = 1000;
	public int Lap6_FuelPoint4 = 1000;

	//////////Health Packs///////////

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

	public int Lap5_HealthPoint1 = 1000;
	public int Lap5_HealthPoint2 = 1000;
	public int Lap5_HealthPoint3 = 1000;
	public int Lap5_HealthPoint4 = 1000;

	public int Lap6_HealthPoint1 = 1000;
	public int Lap6_HealthPoint2 = 1000;
	public int Lap6_HealthPoint3 = 1000;
	public int Lap6_HealthPoint4 = 1000;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The else-if chain runs at most one placement per frame, and any lap outside 1 to 6
		// spawns nothing.
		if (LCM.CurrentLap == 1 && once1 == false) 
		{
			// The flag is set before placing so this lap cannot trigger again on the next frame.
			once1 = true;

			PlaceLap1Items ();

		} else if (LCM.CurrentLap == 2 && once2 == false) 
		{
			once2 = true;

			PlaceLap2Items ();

		} else if (LCM.CurrentLap == 3 && once3 == false) 
		{
			once3 = true;

			PlaceLap3Items ();

		} else if (LCM.CurrentLap == 4 && once4 == false) 
		{
			once4 = true;

			PlaceLap4Items ();

		} else if (LCM.CurrentLap == 5 && once5 == false) 
		{
			once5 = true;

			PlaceLap5Items ();

		} else if (LCM.CurrentLap == 6 && once6 == false) 
		{
			once6 = true;

			PlaceLap6Items ();
		}

	}

	void InstantiateFuelPack(int Point1, int Point2)
	{
		// Random.Range with int arguments excludes its maximum, so Point2+1 makes the pick
		// inclusive, and -1 turns the 1-based point into a child index. For example, points 3 and
		// 5 give a value of 3, 4 or 5 and so child index 2, 3 or 4.
		Instantiate (FuelPackk, PathParent.transform.GetChild (Random.Range (Point1, (Point2+1))-1).transform.position, Quaternion.identity);
	}

	void InstantiateFuelPackOnRightLane(int Point1, int Point2)
	{
		// Shifts the chosen point 14.5 units along world X, whichever way the path runs at that
		// point.
		Instantiate (FuelPackk, PathParent.transform.GetChild (Random.Range (Point1, (Point2+1))-1).transform.position + new Vector3(14.5f,0,0), Quaternion.identity);
	}

	void InstantiateFuelPackOnLeftLane(int Point1, int Point2)
	{
		// Uses the same pick as the other fuel helpers, mirrored to -14.5 on world X.
		Instantiate (FuelPackk, PathParent.transform.GetChild (Random.Range (Point1, (Point2+1))-1).transform.position + new Vector3(-14.5f,0,0), Quaternion.identity);
	}

	void InstantiateHealthPack(int Pointt1, int Pointt2)
	{
		// The health helpers use the same inclusive, 1-based pick as the fuel ones, only with the
		// health prefab.
		Instantiate (HealthPackk, PathParent.transform.GetChild (Random.Range (Pointt1, (Pointt2+1))-1).transform.position, Quaternion.identity);
	}

	void InstantiateHealthPackOnRightLane(int Pointt1, int Pointt2)
	{
		Instantiate (HealthPackk, PathParent.transform.GetChild (Random.Range (Pointt1, (Pointt2+1))-1).transform.position + new Vector3(14.5f,0,0), Quaternion.identity);
	}

	void InstantiateHealthPackOnLeftLane(int Pointt1, int Pointt2)
	{
		Instantiate (HealthPackk, PathParent.transform.GetChild (Random.Range (Pointt1, (Pointt2+1))-1).transform.position + new Vector3(-14.5f,0,0), Quaternion.identity);
	}

	void PlaceLap1Items() 
	{
		//Fuel1
		switch (Random.Range (1, 4)) 
		{
		case 1:
			//Path
			InstantiateFuelPack(Lap1_FuelPoint1, Lap1_FuelPoint2);
			break;
		case 2:
			//Right lane
			InstantiateFuelPackOnRightLane(Lap1_FuelPoint1, Lap1_FuelPoint2);
			break;
		case 3:
			//Left lane
			InstantiateFuelPackOnLeftLane(Lap1_FuelPoint1, Lap1_FuelPoint2);
			break;
		}
			
		//Fuel2
		InstantiateFuelPack (Lap1_FuelPoint3, Lap1_FuelPoint4);
		InstantiateFuelPack (Lap1_FuelPoint3 - 1, Lap1_FuelPoint4 - 1);
		InstantiateFuelPack (Lap1_FuelPoint3 - 2, Lap1_FuelPoint4 - 2);
		InstantiateFuelPack (Lap1_FuelPoint3 - 3, Lap1_FuelPoint4 - 3);

		//Health
		switch (Random.Range (1, 4)) 
		{
		case 1:
			//Path
			InstantiateHealthPack(Lap1_HealthPoint3, Lap1_HealthPoint4);
			break;
		case 2:
			//Right lane
			InstantiateHealthPackOnRightLane(Lap1_HealthPoint3, Lap1_HealthPoint4);
			break;
		case 3:
			//Left lane
			InstantiateHealthPackOnLeftLane(Lap1_HealthPoint3, Lap1_HealthPoint4);
			break;
		}
	}

	void PlaceLap2Items() 
	{
		//Fuel1
		InstantiateFuelPackOnRightLane(Lap2_FuelPoint1, Lap2_FuelPoint2);
		InstantiateFuelPackOnRightLane(Lap2_FuelPoint1 + 1, Lap2_FuelPoint2 + 1);
		InstantiateFuelPackOnRightLane(Lap2_FuelPoint1 + 2, Lap2_FuelPoint2 + 2);
		InstantiateFuelPackOnRightLane(Lap2_FuelPoint1 + 3, Lap2_FuelPoint2 + 3);

		//Fuel2
		InstantiateFuelPack (Lap2_FuelPoint3, Lap2_FuelPoint4);
		InstantiateFuelPack (Lap2_FuelPoint3 + 1, Lap2_FuelPoint4 + 1);
		InstantiateFuelPack (Lap2_FuelPoint3 + 2, Lap2_FuelPoint4 + 2);
		InstantiateFuelPack (Lap2_FuelPoint3 + 3, Lap2_FuelPoint4 + 3);

		//Health
		InstantiateHealthPack(Lap2_HealthPoint1, Lap2_HealthPoint2);
		switch (Random.Range (1, 4)) 
		{
		case 1:
			//Path
			InstantiateHealthPack(Lap2_HealthPoint3, Lap2_HealthPoint4);
			break;
		case 2:
			//Right lane
			InstantiateHealthPackOnRightLane(Lap2_HealthPoint3, Lap2_HealthPoint4);
			break;
		case 3:
			//Left lane
			InstantiateHealthPackOnLeftLane(Lap2_HealthPoint3, Lap2_HealthPoint4);
			break;
		}
	}

	void PlaceLap3Items() 
	{
		//Fuel1
		switch (Random.Range (1, 4)) 
		{
		case 1:
			//Path
			InstantiateFuelPack(Lap3_FuelPoint1, Lap3_FuelPoint2);
			break;
		case 2:
			//Right lane
			InstantiateFuelPackOnRightLane(Lap3_FuelPoint1, Lap3_FuelPoint2);
			break;
		case 3:
			//Left lane
			InstantiateFuelPackOnLeftLane(Lap3_FuelPoint1, Lap3_FuelPoint2);
			break;
		}

		//Fuel2
		InstantiateFuelPack (Lap3_FuelPoint3, Lap3_FuelPoint4);
		InstantiateFuelPack (Lap3_FuelPoint3 + 1, Lap3_FuelPoint4 + 1);
		InstantiateFuelPack (Lap3_FuelPoint3 + 2, Lap3_FuelPoint4 + 2);
		InstantiateFuelPack (Lap3_FuelPoint3 + 3, Lap3_FuelPoint4 + 3);
		InstantiateFuelPack (Lap3_FuelPoint3 + 4, Lap3_FuelPoint4 + 4);

		//Health
		InstantiateHealthPack(Lap3_HealthPoint1, Lap3_HealthPoint2);
		// Random.Range(1, 3) yields only 1 or 2, so this pack always goes to a side lane, never on
		// the path.
		switch (Random.Range (1, 3)) 
		{
		case 1:
			//Right lane
			InstantiateHealthPackOnRightLane(Lap3_HealthPoint3, Lap3_HealthPoint4);
			break;
		case 2:
			//Left lane
			InstantiateHealthPackOnLeftLane(Lap3_HealthPoint3, Lap3_HealthPoint4);
			break;
		}
	}

	void PlaceLap4Items() 
	{
		//Fuel1
		InstantiateFuelPack (Lap4_FuelPoint1, Lap4_FuelPoint2);
		InstantiateFuelPack (Lap4_FuelPoint1 + 1, Lap4_FuelPoint2 + 1);
		InstantiateFuelPack (Lap4_FuelPoint1 + 2, Lap4_FuelPoint2 + 2);
		InstantiateFuelPack (Lap4_FuelPoint1 + 3, Lap4_FuelPoint2 + 3);
		InstantiateFuelPack (Lap4_FuelPoint1 + 4, Lap4_FuelPoint2 + 4);

		//Fuel2
		InstantiateFuelPack (Lap4_FuelPoint3, Lap4_FuelPoint4);
		InstantiateFuelPack (Lap4_FuelPoint3 + 1, Lap4_FuelPoint4 + 1);
		InstantiateFuelPack (Lap4_FuelPoint3 + 2, Lap4_FuelPoint4 + 2);
		InstantiateFuelPack (Lap4_FuelPoint3 + 3, Lap4_FuelPoint4 + 3);
		InstantiateFuelPack (Lap4_FuelPoint3 + 4, Lap4_FuelPoint4 + 4);

		//Health
		InstantiateHealthPack(Lap4_HealthPoint1, Lap4_HealthPoint2);
		switch (Random.Range (1, 4)) 
		{
		case 1:
			//Path
			InstantiateHealthPack(Lap4_HealthPoint3, Lap4_HealthPoint4);
			break;
		case 2:
			//Right lane
			InstantiateHealthPackOnRightLane(Lap4_HealthPoint3, Lap4_HealthPoint4);
			break;
		case 3:
			//Left lane
			InstantiateHealthPackOnLeftLane(Lap4_HealthPoint3, Lap4_HealthPoint4);
			break;
		}
	}

	void PlaceLap5Items() 
	{
		//Fuel1
		switch (Random.Range (1, 4)) 
		{
		case 1:
			//Path
			InstantiateFuelPack(Lap5_FuelPoint1, Lap5_FuelPoint2);
			break;
		case 2:
			//Right lane
			InstantiateFuelPackOnRightLane(Lap5_FuelPoint1, Lap5_FuelPoint2);
			break;
		case 3:
			//Left lane
			InstantiateFuelPackOnLeftLane(Lap5_FuelPoint1, Lap5_FuelPoint2);
			break;
		}

		//Fuel2
		switch (Random.Range (1, 3)) 
		{
		case 1:
			//Right lane
			InstantiateFuelPackOnRightLane(Lap5_FuelPoint3, Lap5_FuelPoint4);
			break;
		case 2:
			//Left lane
			InstantiateFuelPackOnLeftLane(Lap5_FuelPoint3, Lap5_FuelPoint4);
			break;
		}

		//Health
		InstantiateHealthPack (Lap5_HealthPoint1, Lap5_HealthPoint2);
		InstantiateHealthPack (Lap5_HealthPoint3, Lap5_HealthPoint4);
	}

	void PlaceLap6Items() 
	{
		//Fuel1
		InstantiateFuelPack (Lap6_FuelPoint1, Lap6_FuelPoint2);
		InstantiateFuelPack (Lap6_FuelPoint1 + 1, Lap6_FuelPoint2 + 1);
		InstantiateFuelPack (Lap6_FuelPoint1 + 2, Lap6_FuelPoint2 + 2);
		InstantiateFuelPack (Lap6_FuelPoint1 + 3, Lap6_FuelPoint2 + 3);

		//Fuel2
		switch (Random.Range (1, 4)) 
		{
		case 1:
			//Path
			InstantiateFuelPack(Lap6_FuelPoint3, Lap6_FuelPoint4);
			break;
		case 2:
			//Right lane
			InstantiateFuelPackOnRightLane(Lap6_FuelPoint3, Lap6_FuelPoint4);
			break;
		case 3:
			//Left lane
			InstantiateFuelPackOnLeftLane(Lap6_FuelPoint3, Lap6_FuelPoint4);
			break;
		}

		//Health
		InstantiateHealthPack (Lap6_HealthPoint1, Lap6_HealthPoint2);
		// The second health pack picks path, right or left lane with equal odds, like laps 2 and
		// 4.
		switch (Random.Range (1, 4)) 
		{
		case 1:
			//Path
			InstantiateHealthPack(Lap6_HealthPoint3, Lap6_HealthPoint4);
			break;
		case 2:
			//Right lane
			InstantiateHealthPackOnRightLane(Lap6_HealthPoint3, Lap6_HealthPoint4);
			break;
		case 3:
			//Left lane
			InstantiateHealthPackOnLeftLane(Lap6_HealthPoint3, Lap6_HealthPoint4);
			break;
		}
	}
}
