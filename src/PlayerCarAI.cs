using UnityEngine;

/// <summary>
/// Keeps the player car's lane: -1 left, 0 middle (the start), 1 right. A right or left swipe moves
/// it one lane and has the LaneChanger play that move, unless lockTheLine is set.
/// </summary>
public class PlayerCarAI : MonoBehaviour 
{
	public int CarLane=0;
	public bool lockTheLine;

	// Both sit on this same "PlayerCar" object.
	Swipe MySwipe;
	LaneChanger MyLaneChanger;

	void Start () 
	{
		MySwipe=GetComponent<Swipe>();
		MyLaneChanger=GetComponent<LaneChanger>();
	}
	
	void Update () 
	{
		if (lockTheLine)
			return;

		// A swipe toward a side the car is already on does nothing.
		if (MySwipe.SwipingRight && CarLane < 1) 
		{
			MyLaneChanger.ChangeLane(CarLane,CarLane+1);
			CarLane++;
		}
		else if (MySwipe.SwipingLeft && CarLane > -1) 
		{
			MyLaneChanger.ChangeLane(CarLane,CarLane-1);
			CarLane--;
		}
	}
}
