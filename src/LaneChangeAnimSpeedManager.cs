/*
 * Raises this object's LaneChanger speed as laps pass, reading the lap from LapCountManager every
 * frame.
 */
using UnityEngine;

public class LaneChangeAnimSpeedManager : MonoBehaviour {

	public LapCountManager LCM;

	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
		// Laps 2 to 8 map to 2.4 to 3.0 in steps of 0.1, so lap 5 gives 2.7. Any other lap leaves
		// the speed where it was, and from lap 9 on it stays at 3.0.
		if (LCM.CurrentLap == 2) 
		{
			this.gameObject.GetComponent<LaneChanger>().LaneChangingSpeed=2.4f;
		}
		else if (LCM.CurrentLap == 3) 
		{
			this.gameObject.GetComponent<LaneChanger>().LaneChangingSpeed=2.5f;
		}
		else if (LCM.CurrentLap == 4) 
		{
			this.gameObject.GetComponent<LaneChanger>().LaneChangingSpeed=2.6f;
		}
		else if (LCM.CurrentLap == 5) 
		{
			this.gameObject.GetComponent<LaneChanger>().LaneChangingSpeed=2.7f;
		}
		else if (LCM.CurrentLap == 6) 
		{
			this.gameObject.GetComponent<LaneChanger>().LaneChangingSpeed=2.8f;
		}
		else if (LCM.CurrentLap == 7) 
		{
			this.gameObject.GetComponent<LaneChanger>().LaneChangingSpeed=2.9f;
		}
		else if (LCM.CurrentLap == 8) 
		{
			this.gameObject.GetComponent<LaneChanger>().LaneChangingSpeed=3f;
		}
	}
}
