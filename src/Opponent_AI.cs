/*
 * Moves an opponent car along hoMove waypoints relative to the player. When the player gets more
 * than disapperDistance waypoints ahead, changePosition hides the car and turns off its collider
 * and gravity. It then runs it at FastSpeed and schedules normalSpeed to restore it. The flags
 * coordinate this: done blocks a second boost per cycle, boosting keeps Update from undoing the
 * boost, and Once marks that the car has reached StartingPoint. When Once is false, the car races
 * hidden at ten times FastSpeed until its waypoint equals StartingPoint.
 */
using UnityEngine;

public class Opponent_AI : MonoBehaviour {

	public int CurrentLevel=1;
	public int StartingPoint = 20;
	public float NormalSpeed = 20f;
	public float FastSpeed = 1000f;
	public hoMove MYHoMove;
	public GameObject MyCarMesh;
	public OpponentCrashManager OCM;
	bool Once;
	public int CarNumber;
	public Transform Player_Car;
	public int MyLane;
	public OpponentLaneChageController OLCC;
	public hoMove playerHoMove;
	public AIRecord AI;
	bool done;
	public GameObject child;
	public LapCountManager LCM;
	public int disapperDistance; 
	public int turningDisapperDistance; 
	public int normalDisapperDistance;
	bool boosting;
	
	// Use this for initialization
	
	
	void Start () 
	{
		FastSpeed = 1050f;

		MyCarMesh.SetActive(false);
		SetCarLane(MyLane);

		// This grandchild is the visible part that the boost and restore steps hide and show.
		child=transform.GetChild(0).transform.GetChild(0).gameObject;

	}

	void increaseSpeed()
	{
		gameObject.GetComponent<BoxCollider>().enabled=false;
		gameObject.GetComponent<Rigidbody>().useGravity=false; 
		child.SetActive(false);
		MYHoMove.ChangeSpeed(FastSpeed);
	}

	void normalSpeed()
	{
		boosting=false;
		gameObject.GetComponent<BoxCollider>().enabled=true;
		gameObject.GetComponent<Rigidbody>().useGravity=true; 
		MYHoMove.ChangeSpeed(NormalSpeed);
		child.SetActive(true);
		done = false;
	}

	public void changePosition()
	{
		increaseSpeed();
		// boosting blocks the normal-state branch in Update until normalSpeed runs.
		boosting = true;
		if(PlayerPrefs.GetInt("MOTION_BLUR") == 0)
		{
			// Example: zapTime 1, random 0.2, lap 2 gives 1 + 0.2 + 0.35 + 0.1 = 1.65 s before
			// normal speed returns. With MOTION_BLUR 1, another 0.35 makes it 2.0 s.
			Invoke("normalSpeed",(AI.zapTime)+Random.Range(0.1f,0.3f)+ 0.35f +  LCM.CurrentLap * 0.05f );
		}
		else if(PlayerPrefs.GetInt("MOTION_BLUR") == 1)
		{
			Invoke("normalSpeed",(AI.zapTime)+ (0.35f) + Random.Range(0.1f,0.3f) +0.35f + LCM.CurrentLap * 0.05f );
		}
		// Clears any rotation left on the car when it boosts.
		transform.localEulerAngles = Vector3.zero;

		
	}
	
	// Update is called once per frame
	void Update () 
	{

		if (CubeRotationManager.isTurning) 
		{
			// A separate threshold applies while CubeRotationManager reports a turn.
			disapperDistance = turningDisapperDistance;
		} 
		else 
		{
			disapperDistance=normalDisapperDistance;
		}

		if (playerHoMove.currentPoint > MYHoMove.currentPoint + disapperDistance && Once && !done) 
		{
				changePosition ();
				done = true;
		}

		// The player is on the last waypoint while this car is at least 5 waypoints from either
		// end, so the car is sent back to StartingPoint.
		if (playerHoMove.currentPoint == AI.waypointLength - 1 && Once && MYHoMove.currentPoint > 5 && MYHoMove.currentPoint < AI.waypointLength - 5) 
		{
			Once = false;
			done = false;
		}

		// HIT ANIMTION ON OPPONENT CAR
		if (OCM.Play_First_Hit_Animation) 
		{
			// Cleared first so each hit request starts the animation only once. OPPONENT_CAR
			// values 1 to 4 all set the same trigger; other values only clear the request.
			OCM.Play_First_Hit_Animation=false;
			
				if (PlayerPrefs.GetInt("OPPONENT_CAR",0) == 1) 
				{
					MyCarMesh.GetComponent<OppCarHitAnim>().Test = true;
				} 
				else if (PlayerPrefs.GetInt("OPPONENT_CAR",0) == 2) 
				{
					MyCarMesh.GetComponent<OppCarHitAnim>().Test = true;
				} 
				else if (PlayerPrefs.GetInt("OPPONENT_CAR",0) == 3) 
				{
					MyCarMesh.GetComponent<OppCarHitAnim>().Test = true;
				} 
				else if (PlayerPrefs.GetInt("OPPONENT_CAR",0) == 4) 
				{
					MyCarMesh.GetComponent<OppCarHitAnim>().Test = true;
				}
		}
		


		if (MYHoMove.currentPoint != StartingPoint && !Once) //Once is true wen car starts moving from Starting point
		{
			child.SetActive(false);
			gameObject.GetComponent<BoxCollider>().isTrigger = true;
			gameObject.GetComponent<Rigidbody>().useGravity=false; 
			MYHoMove.ChangeSpeed(FastSpeed*10);

		}

		else if (!boosting) 
		{
			Once = true;
			if (!done) 
			{
				child.SetActive(true);
			}
			// Speed is pulled back to NormalSpeed only once it has drifted 5 or more away, e.g. 25
			// or 15 when NormalSpeed is 20. While done is set, the car is left alone.
			if (MYHoMove.speed >= NormalSpeed + 5 || MYHoMove.speed <= NormalSpeed - 5)
			{
				if (!done) 
				{
					MYHoMove.ChangeSpeed (NormalSpeed);
				}
			}
			gameObject.GetComponent<BoxCollider>().isTrigger = false;
			gameObject.GetComponent<Rigidbody>().useGravity=true;
			// The mesh is shown only for OPPONENT_CAR 1 to 4.
			if(PlayerPrefs.GetInt("OPPONENT_CAR",0) == 1 || PlayerPrefs.GetInt("OPPONENT_CAR",0) == 2 || PlayerPrefs.GetInt("OPPONENT_CAR",0) == 3 || PlayerPrefs.GetInt("OPPONENT_CAR",0) == 4 )
			{
				MyCarMesh.SetActive(true);
			}
		}
	}



	public void SetCarLane(int Lane)
	{
		// Lanes -1, 0 and 1 put the car at local x -14, 0 and 14. Any other value leaves both the
		// position and MyLane unchanged.
		if(Lane == -1)
		{
			this.gameObject.transform.localPosition = new Vector3(-14.0f,0,0);
			MyLane=-1;
		}
		else if(Lane == 0)
		{
			this.gameObject.transform.localPosition = new Vector3(0,0,0);
			MyLane=0;
		}
		else if(Lane == 1)
		{
			this.gameObject.transform.localPosition = new Vector3(14.0f,0,0);
			MyLane=1;
		}
	}
}
