/*
 * Slides this object sideways to follow the player's lane and sets its yaw by waypoint index. Each
 * frame Update first calls SetCamPosition, which eases XposValue toward the X offset for
 * PCAI.CarLane, and writes that offset into the local position. Update then reads
 * ParentHomove.currentPoint and tests it against eight right-turn ranges and eight left-turn
 * ranges. Inside a range it sets the yaw to plus or minus RotationValue and raises the static
 * isTurning flag. Outside every range it zeroes the yaw and clears the flag.
 */
using UnityEngine;

public class CubeRotationManager : MonoBehaviour 
{	
	/// <summary>
	/// Right-turn fields pair up as inclusive ranges of waypoint indices (1–2, 3–4, … 15–16). With
	/// the default 1000 at both ends, a range matches only at index 1000.
	/// </summary>
	public int RightTurnPoint1=1000;
	public int RightTurnPoint2=1000;
	public int RightTurnPoint3=1000;
	public int RightTurnPoint4=1000;
	public int RightTurnPoint5=1000;
	public int RightTurnPoint6=1000;
	public int RightTurnPoint7=1000;
	public int RightTurnPoint8=1000;
	public int RightTurnPoint9=1000;
	public int RightTurnPoint10=1000;
	public int RightTurnPoint11=1000;
	public int RightTurnPoint12=1000;
	public int RightTurnPoint13=1000;
	public int RightTurnPoint14=1000;
	public int RightTurnPoint15=1000;
	public int RightTurnPoint16=1000;
	
	/// <summary>
	/// Left-turn ranges pair up the same way but are tested only after all eight right-turn ranges
	/// fail. Where a left range overlaps a right one, the right-turn yaw wins.
	/// </summary>
	public int LeftTurnPoint1=1000;
	public int LeftTurnPoint2=1000;
	public int LeftTurnPoint3=1000;
	public int LeftTurnPoint4=1000;
	public int LeftTurnPoint5=1000;
	public int LeftTurnPoint6=1000;
	public int LeftTurnPoint7=1000;
	public int LeftTurnPoint8=1000;
	public int LeftTurnPoint9=1000;
	public int LeftTurnPoint10=1000;
	public int LeftTurnPoint11=1000;
	public int LeftTurnPoint12=1000;
	public int LeftTurnPoint13=1000;
	public int LeftTurnPoint14=1000;
	public int LeftTurnPoint15=1000;
	public int LeftTurnPoint16=1000;
	
	/// <summary>
	/// Static, so every instance shares this one flag. In any frame it holds the value written by
	/// whichever instance ran Update last.
	/// </summary>
	public static bool isTurning;
	/// <summary>
	/// Yaw in degrees: applied as +RotationValue inside right-turn ranges and as -RotationValue
	/// inside left-turn ranges.
	/// </summary>
	public float RotationValue;
	
	public static int waypointLength;

	public hoMove ParentHomove;
	public PlayerCarAI PCAI;
	/// <summary>
	/// Smoothed local X offset, carried between frames and eased toward the lane target by
	/// SetCamPosition.
	/// </summary>
	private float XposValue;
	
	public CubeRotationManager()
	{
	}
	
	/// <summary>
	/// Lerps XposValue toward 15, 0 or -15 for CarLane 1, 0 or -1, using t = deltaTime*2. For
	/// example, from 0 toward 15 at deltaTime 0.02, t is 0.04 and XposValue becomes 0.6. Any other
	/// CarLane leaves XposValue unchanged. Mathf.Lerp clamps t, so a frame longer than 0.5 s jumps
	/// straight to the target.
	/// </summary>
	void SetCamPosition()
	{
		switch(PCAI.CarLane)
		{
		case 1:	
			XposValue=Mathf.Lerp(XposValue,15,Time.deltaTime*2);		
			break;
			
		case 0:	
			XposValue=Mathf.Lerp(XposValue,0,Time.deltaTime*2);		
			break;
			
		case -1:
			XposValue=Mathf.Lerp(XposValue,-15,Time.deltaTime*2);	
			break;
		}
	}
	
	void Update () 
	{
		SetCamPosition();
		
		// Only X is replaced; the current local Y and Z are kept.
		this.gameObject.transform.localPosition=new Vector3(XposValue,transform.localPosition.y,transform.localPosition.z);
		
		// The first matching range decides the yaw. The yaw is set outright rather than eased, so
		// the object snaps to the turn angle on entering a range and back to zero on leaving it.
		if(ParentHomove.currentPoint>=RightTurnPoint1 && ParentHomove.currentPoint<=RightTurnPoint2)
		{
			transform.localEulerAngles=new Vector3(0,RotationValue,0);
			isTurning=true;
		}
		else
		if(ParentHomove.currentPoint>=RightTurnPoint3 && ParentHomove.currentPoint<=RightTurnPoint4)
		{
			transform.localEulerAngles=new Vector3(0,RotationValue,0);
			isTurning=true;
		}
		else
		if(ParentHomove.currentPoint>=RightTurnPoint5 && ParentHomove.currentPoint<=RightTurnPoint6)
		{
			transform.localEulerAngles=new Vector3(0,RotationValue,0);
			isTurning=true;
		}
		else
		if(ParentHomove.currentPoint>=RightTurnPoint7 && ParentHomove.currentPoint<=RightTurnPoint8)
		{
			transform.localEulerAngles=new Vector3(0,RotationValue,0);
			isTurning=true;
		}
		else
		if(ParentHomove.currentPoint>=RightTurnPoint9 && ParentHomove.currentPoint<=RightTurnPoint10)
		{
			transform.localEulerAngles=new Vector3(0,RotationValue,0);
			isTurning=true;
		}
		else
		if(ParentHomove.currentPoint>=RightTurnPoint11 && ParentHomove.currentPoint<=RightTurnPoint12)
		{
			transform.localEulerAngles=new Vector3(0,RotationValue,0);
			isTurning=true;
		}
		else
		if(ParentHomove.currentPoint>=RightTurnPoint13 && ParentHomove.currentPoint<=RightTurnPoint14)
		{
			transform.localEulerAngles=new Vector3(0,RotationValue,0);
			isTurning=true;
		}
		else
		if(ParentHomove.currentPoint>=RightTurnPoint15 && ParentHomove.currentPoint<=RightTurnPoint16)
		{
			transform.localEulerAngles=new Vector3(0,RotationValue,0);
			isTurning=true;
		}
		
		
		
		else
			if(ParentHomove.currentPoint>=LeftTurnPoint1 && ParentHomove.currentPoint<=LeftTurnPoint2)
		{
			transform.localEulerAngles=new Vector3(0,-RotationValue,0);
			isTurning=true;
		}
		else
		if(ParentHomove.currentPoint>=LeftTurnPoint3 && ParentHomove.currentPoint<=LeftTurnPoint4)
		{
			transform.localEulerAngles=new Vector3(0,-RotationValue,0);
			isTurning=true;
		}
		else
		if(ParentHomove.currentPoint>=LeftTurnPoint5 && ParentHomove.currentPoint<=LeftTurnPoint6)
		{
			transform.localEulerAngles=new Vector3(0,-RotationValue,0);
			isTurning=true;
		}
		else
		if(ParentHomove.currentPoint>=LeftTurnPoint7 && ParentHomove.currentPoint<=LeftTurnPoint8)
		{
			transform.localEulerAngles=new Vector3(0,-RotationValue,0);
			isTurning=true;
		}
		else
		if(ParentHomove.currentPoint>=LeftTurnPoint9 && ParentHomove.currentPoint<=LeftTurnPoint10)
		{
			transform.localEulerAngles=new Vector3(0,-RotationValue,0);
			isTurning=true;
		}
		else
		if(ParentHomove.currentPoint>=LeftTurnPoint11 && ParentHomove.currentPoint<=LeftTurnPoint12)
		{
			transform.localEulerAngles=new Vector3(0,-RotationValue,0);
			isTurning=true;
		}
		else
		if(ParentHomove.currentPoint>=LeftTurnPoint13 && ParentHomove.currentPoint<=LeftTurnPoint14)
		{
			transform.localEulerAngles=new Vector3(0,-RotationValue,0);
			isTurning=true;
		}
		else
		if(ParentHomove.currentPoint>=LeftTurnPoint15 && ParentHomove.currentPoint<=LeftTurnPoint16)
		{
			transform.localEulerAngles=new Vector3(0,-RotationValue,0);
			isTurning=true;
		}
		
		else
		{
			// Reached only when the index lies in none of the sixteen ranges.
			transform.localEulerAngles=new Vector3(0,0,0);
			isTurning=false;
		}
	}
}
