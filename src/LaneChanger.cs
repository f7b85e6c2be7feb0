using UnityEngine;

/// <summary>
/// Plays the player car's lane-change clip for a move from one lane to the next, at
/// LaneChangingSpeed, which LaneChangeAnimSpeedManager raises per lap.
/// </summary>
public class LaneChanger : MonoBehaviour 
{
	public float LaneChangingSpeed=2.3f;

	/// <summary>
	/// Lanes are -1 left, 0 middle and 1 right; a move that is not one lane across plays nothing.
	/// </summary>
	public void ChangeLane(int CurrentLane, int TargetLane)
	{
		if (CurrentLane == 0 && TargetLane == 1)
			PlayLaneChangeClip("PlayerCarMovingRightFromMiddle");
		else if (CurrentLane == 0 && TargetLane == -1)
			PlayLaneChangeClip("PlayerCarMovingLeftFromMiddle");
		else if (CurrentLane == 1 && TargetLane == 0)
			PlayLaneChangeClip("PlayerCarMovingMiddleFromRight");
		else if (CurrentLane == -1 && TargetLane == 0)
			PlayLaneChangeClip("PlayerCarMovingMiddleFromLeft");
	}

	void PlayLaneChangeClip(string ClipName)
	{
		GetComponent<Animation>()[ClipName].speed = LaneChangingSpeed;
		GetComponent<Animation>().CrossFade(ClipName,0.2f);
	}
}
