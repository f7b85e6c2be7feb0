/*
 * On each enable, exactly one animator runs: the diamond's when REVIVE_PICKUP_NUMBERS is positive,
 * otherwise the buy button's.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReviveObjectsAimController : MonoBehaviour {

	public Animator DiamondAnimation, BuyButtonAnimation;

	void OnEnable () 
	{
		if(PlayerPrefs.GetInt("REVIVE_PICKUP_NUMBERS",0)>0)
		{
			DiamondAnimation.enabled=true;
			BuyButtonAnimation.enabled=false;
		}
		else if(PlayerPrefs.GetInt("REVIVE_PICKUP_NUMBERS",0)<=0)
		{
			DiamondAnimation.enabled=false;
			BuyButtonAnimation.enabled=true;
		}
	}
}
