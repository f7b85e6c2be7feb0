/*
 * PlayJerkAnimm schedules PlayJerkAn, which after animPlayTime seconds plays animationName on this
 * object's Animation component.
 */
using UnityEngine;

public class PlayJerkAnim : MonoBehaviour 
{

	public string animationName="ABC";
	public float animPlayTime=1f;
	
	// Use this for initialization
	void Start () 
	{
		
	}

	public void PlayJerkAnimm()
	{
		Invoke ("PlayJerkAn", animPlayTime);
	}

	public void PlayJerkAn()
	{
		GetComponent<Animation>().Play (animationName);
	}
}
