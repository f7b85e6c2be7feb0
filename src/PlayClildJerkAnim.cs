using UnityEngine;

public class PlayClildJerkAnim : MonoBehaviour 
{
	
	public PlayJerkAnim PJA;
	void OnEnable () 
	{
		// Each enable schedules the parent's jerk animation after its delay.
		PJA.PlayJerkAnimm();
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
