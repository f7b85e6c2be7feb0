using UnityEngine;

/// <summary>
/// Sits on the opponent's car mesh. When Opponent_AI sets Test, the hit clip named animationName
/// plays once on this object's Animation and Test is cleared.
/// </summary>
public class OppCarHitAnim : MonoBehaviour 
{
	public bool Test;
	public string animationName="OppCarHit";

	void Update () 
	{
		if (Test) 
		{
			Test=false;
			GetComponent<Animation>().Play (animationName);
		}
	}
}
