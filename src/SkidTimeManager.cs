/*
 * On enable, both trails are set to 0.1 seconds, then one second is added every 0.2 seconds,
 * rescheduling only while the second trail is within MaxSkidTime.
 */
using UnityEngine;

public class SkidTimeManager : MonoBehaviour
{
    public float MaxSkidTime = 10;
    public TrailRenderer Trail1;
    public TrailRenderer Trail2;

	void IncreaseTrailTime () {
        if (Trail1.time <= MaxSkidTime)
        {
            Trail1.time++;
        }
        if (Trail2.time <= MaxSkidTime)
        {
            Trail2.time++;
            Invoke("IncreaseTrailTime", 0.2f);
        }
	}
    void OnEnable()
    {
        Trail1.time = 0.1f;
        Trail2.time = 0.1f;
        Invoke("IncreaseTrailTime", 0.2f);
    }
}
