using UnityEngine;

/// <summary>
/// Sits on an opponent car. Its first collision with the player car sets once (read by
/// FreezeMyPosition) and Play_First_Hit_Animation (read and cleared by Opponent_AI).
/// </summary>
public class OpponentCrashManager : MonoBehaviour 
{
	public bool once;
	public bool Play_First_Hit_Animation;

	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "PlayerCar" && !once) 
		{
			once=true;
			Play_First_Hit_Animation=true;
		}
	}
}
