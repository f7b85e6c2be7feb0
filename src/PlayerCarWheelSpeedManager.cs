using UnityEngine;

/// <summary>
/// Spins the wheel with the game; after a crash it gives just one more small turn and stops.
/// </summary>
public class PlayerCarWheelSpeedManager : MonoBehaviour {
    public hoMove PlayerHomove;
    public CrashCar CC;
    float TurnsLeft = 1;
    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void LateUpdate()
    {
        // Skips rotation while paused or at zero time scale.
        if (Time.timeScale > 0 && PlayerPrefs.GetInt("IS_PAUSED", 0) == 0)
        {
            if (!CC.once)
                transform.Rotate(50 * Time.timeScale, 0, 0);
            else {
                if(TurnsLeft >= 0){
                    // TurnsLeft starts at 1 and loses 0.5 per frame, so after a crash the wheel turns
                    // three more times (at 1, 0.5 and 0) and then stops.
                    TurnsLeft -= 0.5f;
                    transform.Rotate(1f, 0, 0);
                    Debug.Log(Time.timeScale + "timescaleBooster");
                }
            }
        }
    }
}
