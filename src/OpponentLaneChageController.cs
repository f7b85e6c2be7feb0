/*
 * Moves an opponent car between three lanes by cross-fading animation clips and records the new
 * lane in Opponent_AI.MyLane. A change is requested either on a repeating timer, when
 * RandomlyChangeLane is set, or when the player comes within LaneChangingDistance. The proximity
 * trigger first waits 3 s after Start and then waits 10 s after each trigger. A change happens
 * only when the CanMove flag for the target lane allows it.
 */
using UnityEngine;

public class OpponentLaneChageController : MonoBehaviour 
{
	public Transform Player_Car;
	public float LaneChangingSpeed=1.25f;
	public bool RandomlyChangeLane;
	public float RandomLaneChangingTimeInterval=10;
	public bool CanChangeLane;
	public float LaneChangingDistance=80;
	public bool CanMoveRight;
	public bool CanMoveCenter;
	public bool CanMoveLeft;
	
	public bool ChangeMyLane;

	/// <summary>
	/// Starts true so that the proximity trigger is held off until NoMoreWait runs.
	/// </summary>
	private bool WaitForNextChange=true;
	
	private void NoMoreWait() 
	{
		WaitForNextChange=false;
	}
	
	/// <summary>
	/// Re-schedules itself, so a change is requested every RandomLaneChangingTimeInterval seconds.
	/// </summary>
	private void ChangeLAneTrue()
	{
		ChangeMyLane=true;
		Invoke("ChangeLAneTrue",RandomLaneChangingTimeInterval);
	}
	
	void Start () 
	{
		Invoke ("NoMoreWait",3f);
		
		if(RandomlyChangeLane)
		{
			ChangeLAneTrue();
		}
	}
	
	void Update () 
	{		
		// Proximity triggering runs only when the timer mode is off.
		if (!RandomlyChangeLane && Player_Car) 
		{
			if(Vector3.Distance(transform.position,Player_Car.position)<=LaneChangingDistance && !WaitForNextChange && CanChangeLane)
			{
			
			WaitForNextChange=true;
			ChangeMyLane=true;
			Invoke("NoMoreWait",10f);
			print ("Here");
			
			}
		}
		
		if(CanChangeLane && ChangeMyLane ==true)
		{
		
		// The request is consumed before the switch, so a blocked move is dropped rather than
		// retried.
		ChangeMyLane=false;

		// MyLane changes in the same frame that the animation starts, not when the move finishes.
		switch(GetComponent<Opponent_AI>().MyLane)
		{
		case -1:
			if(CanMoveCenter)
			{
				PlayMovingFromLeftToMiddle();				
				GetComponent<Opponent_AI>().MyLane=0;
			}
		break;
		
		case 0:
			if(CanMoveRight && CanMoveLeft)
			{
				// The maximum is exclusive, so this yields 1 or 2 with equal chance.
				switch(Random.Range(1,3))
				{
				case 1:
					PlayMovingFromMiddleToRight();
					GetComponent<Opponent_AI>().MyLane=1;
					break;
					
				case 2:
					PlayMovingFromMiddleToLeft();
					GetComponent<Opponent_AI>().MyLane=-1;
					break;
				}
				
			}else if(CanMoveRight && !CanMoveLeft)
			{
				PlayMovingFromMiddleToRight();
				GetComponent<Opponent_AI>().MyLane=1;
			}
			else if(!CanMoveRight && CanMoveLeft)
			{
				PlayMovingFromMiddleToLeft();
				GetComponent<Opponent_AI>().MyLane=-1;
			}else if(!CanMoveRight && !CanMoveLeft)
			{
			}
			
		break;
		
		case 1:
			if(CanMoveCenter)
			{
				PlayMovingFromRightToMiddle();
				GetComponent<Opponent_AI>().MyLane=0;
			}
		break;
		}
		}
	}
	
	void PlayMovingFromMiddleToRight()
	{
		// The speed is set before the cross-fade so that the clip plays at LaneChangingSpeed,
		// blending in over 0.2 s.
		GetComponent<Animation>()["PlayerCarMovingRightFromMiddle"].speed = LaneChangingSpeed;
		GetComponent<Animation>().CrossFade("PlayerCarMovingRightFromMiddle",0.2f);
	}
	
	void PlayMovingFromMiddleToLeft()
	{
		GetComponent<Animation>()["PlayerCarMovingLeftFromMiddle"].speed = LaneChangingSpeed;
		GetComponent<Animation>().CrossFade("PlayerCarMovingLeftFromMiddle",0.2f);
	}
	
	void PlayMovingFromRightToMiddle()
	{
		GetComponent<Animation>()["PlayerCarMovingMiddleFromRight"].speed = LaneChangingSpeed;
		GetComponent<Animation>().CrossFade("PlayerCarMovingMiddleFromRight",0.2f);
	}
	
	void PlayMovingFromLeftToMiddle()
	{
		GetComponent<Animation> ()["PlayerCarMovingMiddleFromLeft"].speed = LaneChangingSpeed;
		GetComponent<Animation>().CrossFade("PlayerCarMovingMiddleFromLeft",0.2f);
	}
}
