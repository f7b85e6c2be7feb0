/*
 * Sets the player car's speed every frame through CarScript.ChangeSpeed, and switches to a
 * slow-motion finish camera near the end of the final lap. LateUpdate first checks whether the
 * final lap has passed a waypoint that depends on the scene. If so, it places FinalCam once at one
 * of three reference transforms and then eases Time.timeScale. Next it raises MaxSpeed once per
 * lap and picks a speed mode from PlayerPrefs flags and LCM. A crash, a fuel-out or a completed
 * level makes the speed decay. Otherwise the speed eases toward MinSpeed inside configured
 * waypoint ranges, or toward MaxSpeed elsewhere.
 */
using UnityEngine;

public class PlayerCarSpeedManager : MonoBehaviour {

	public hoMove CarScript;
	private float currentSpeed;
	/// <summary>
	/// Upper target of the speed ease. It grows by PerLapSpeedIncrementValue on each of laps 1 to
	/// 6, so with the defaults 180 becomes 190 on lap 1 and 200 on lap 2.
	/// </summary>
	public float MaxSpeed = 180;
	public float MinSpeed;
	/// <summary>
	/// Multiplied by Time.deltaTime to give the Lerp factor. At 0.01 and 0.02 s per frame, t is
	/// 0.0002, so a car at 100 aiming at 190 gains only about 0.018 per frame.
	/// </summary>
	public float SpeedIncrementThreshold = 0.01f;
	public float SpeedDeccrementThreshold = 0.02f;

	/// <summary>
	/// Read in pairs (1–2, 3–4, 5–6, 7–8, 9–10) as inclusive waypoint ranges where the car slows.
	/// With every default at 1000, each range is waypoint 1000 alone.
	/// </summary>
	public int DecreasingSpeedPoint1 =1000;
	public int DecreasingSpeedPoint2 = 1000;
	public int DecreasingSpeedPoint3 = 1000;
	public int DecreasingSpeedPoint4 = 1000;
	public int DecreasingSpeedPoint5 = 1000;
	public int DecreasingSpeedPoint6 = 1000;
	public int DecreasingSpeedPoint7 = 1000;
	public int DecreasingSpeedPoint8 = 1000;
	public int DecreasingSpeedPoint9 = 1000;
	public int DecreasingSpeedPoint10 = 1000;
	public int DecreasingSpeedPoint11 = 1000;
	public int DecreasingSpeedPoint12 = 1000;

	public LapCountManager LCM;

	public float PerLapSpeedIncrementValue = 10;
	/// <summary>
	/// Each flag records that its lap's MaxSpeed bonus has been applied, so a lap that lasts many
	/// frames adds the bonus only once.
	/// </summary>
	bool once1,once2,once3, once4, once5, once6;

	public UnityEngine.UI.Text CarSpeedText;
	public LapCounterObjectiveMode LevelStatus;
	/// <summary>
	/// Latches the finish-camera switch so the random placement and camera swap happen on one frame
	/// only.
	/// </summary>
	bool chk;
	public GameObject FinalCam, MainCam;

	float temp1 =1;
	public Transform ref1, ref2, ref3;

	// Use this for initialization
	void Start () {

		LevelStatus = GameObject.Find("Lap Counter").GetComponent<LapCounterObjectiveMode>();
		// Both currentSpeed and MinSpeed start from the same saved speed, so the slow sections can never
		// bring the car below its starting speed.
		currentSpeed = PlayerPrefs.GetFloat("PlayerCarSpeed" , 0);
		MinSpeed = PlayerPrefs.GetFloat("PlayerCarSpeed" , 0);

	}

	/// <summary>
	/// Restores the saved base speed and floor, as Start does. Lap bonuses already added to
	/// MaxSpeed are kept.
	/// </summary>
	public void OnRevive(){

		currentSpeed = PlayerPrefs.GetFloat("PlayerCarSpeed" , 0);
		MinSpeed = PlayerPrefs.GetFloat("PlayerCarSpeed" , 0);

	}
	
	// Update is called once per frame
	void LateUpdate () {


		// These four scenes use a shorter waypoint layout. The finish camera triggers at waypoint
		// 132 and slow motion covers waypoints 41 to 139. Other scenes use 268 and 41 to 272.
		if(Application.loadedLevelName == "level2" || Application.loadedLevelName == "level4" || Application.loadedLevelName == "Objective Mode 1" || Application.loadedLevelName == "Objective Mode 3"){

			if (!chk && LCM.CurrentLap == LCM.FinalLap && CarScript.currentPoint >=132) {
				chk =true;
			
				// Random.Range with ints excludes the upper bound, so camRef is 0, 1 or 2, one per
				// reference transform.
				int camRef = Random.Range(0,3);
			print ("i" + camRef);
				if(camRef==0){

					FinalCam.transform.position = ref1.position;
					FinalCam.transform.eulerAngles = ref1.eulerAngles;
		}
			else if(camRef ==1){

				FinalCam.transform.position = ref2.position;
				FinalCam.transform.eulerAngles = ref2.eulerAngles;
			}
			else if(camRef == 2){
				FinalCam.transform.position = ref3.position;
				FinalCam.transform.eulerAngles = ref3.eulerAngles;
			}
			
			FinalCam.SetActive(true);
				MainCam.SetActive(false);
		}

		// Each frame Lerp closes deltaTime × 1.5 of the gap to 0.3. For example, at timeScale 1
		// and deltaTime 0.02, the result is 1 + (0.3 − 1) × 0.03 = 0.979. Time.deltaTime is itself
		// scaled by timeScale, so the ease slows as time slows.
		if(FinalCam.activeInHierarchy){
			if(CarScript.currentPoint <=139 && CarScript.currentPoint >40){
				
				Time.timeScale = Mathf.Lerp(Time.timeScale,0.3f,Time.deltaTime * 1.5f);
			}
			else{
				Time.timeScale = Mathf.Lerp (Time.timeScale,1f,Time.deltaTime * 1.5f);
			}
		}
	
		}

		else{


		if (!chk && LCM.CurrentLap == LCM.FinalLap && CarScript.currentPoint >=268) {
			chk =true;
			
			int camRef = Random.Range(0,3);
			print ("i" + camRef);
			if(camRef==0){

				FinalCam.transform.position = ref1.position;
				FinalCam.transform.eulerAngles = ref1.eulerAngles;
			}
			else if(camRef ==1){
				
				FinalCam.transform.position = ref2.position;
				FinalCam.transform.eulerAngles = ref2.eulerAngles;
			}
			else if(camRef == 2){
				FinalCam.transform.position = ref3.position;
				FinalCam.transform.eulerAngles = ref3.eulerAngles;
			}
			
			FinalCam.SetActive(true);
			MainCam.SetActive(false);
		}


			if(FinalCam.activeInHierarchy){
				if(CarScript.currentPoint <=272 && CarScript.currentPoint >40){

					Time.timeScale = Mathf.Lerp(Time.timeScale,0.3f,Time.deltaTime * 1.5f);
				}
				else{
					Time.timeScale = Mathf.Lerp (Time.timeScale,1f,Time.deltaTime * 1.5f);
				}
			}
		}

		// The shown speed is CarScript.speed cut to a whole number, not rounded.
		CarSpeedText.text = string.Empty + (int)CarScript.speed + " Mph";

		// Being an else-if chain, at most one lap bonus applies per frame. Laps above 6 add
		// nothing.
		if(LCM.CurrentLap == 1 && !once1){

			once1 = true;
			MaxSpeed += PerLapSpeedIncrementValue;

		}

		else if(LCM.CurrentLap == 2 && !once2){

			once2 = true;
			MaxSpeed += PerLapSpeedIncrementValue;
		}

		else if(LCM.CurrentLap == 3 && !once3){

			once3 = true;
			MaxSpeed += PerLapSpeedIncrementValue;

		}

		else if(LCM.CurrentLap == 4 && !once4){

			once4 = true;
			MaxSpeed += PerLapSpeedIncrementValue;

		}

		else if(LCM.CurrentLap == 5 && !once5){

			once5 = true;
			MaxSpeed += PerLapSpeedIncrementValue;

		}

		else if(LCM.CurrentLap == 6 && !once6){
			
			once6 = true;
			MaxSpeed += PerLapSpeedIncrementValue;
			
		}

		// On fuel-out or crash speed drops by 0.5 per frame; once the car reports below 0.5 currentSpeed
		// stops falling, so it can settle slightly above zero.
		if(PlayerPrefs.GetInt("FUEL_ENDED" , 0) == 1 || PlayerPrefs.GetInt("CAR_CRASHED" , 0) == 1){
			CarScript.ChangeSpeed(currentSpeed);
			
			if(CarScript.speed >= 0.5){
				
				currentSpeed -= .5f;
				
			}
		}
		else if(!LCM.LevelCompleted && PlayerPrefs.GetInt("FUEL_ENDED" , 0) == 0 && PlayerPrefs.GetInt("IS_PAUSED" , 0) == 0){

			// Ranges are tested in order and the first match wins. Slowing happens only while
			// currentSpeed is above MinSpeed. Outside all ranges, speeding up happens only while
			// currentSpeed is at most MaxSpeed.
			if ((CarScript.currentPoint >= DecreasingSpeedPoint1 && CarScript.currentPoint <= DecreasingSpeedPoint2))
			{
				if ( currentSpeed > MinSpeed)
					currentSpeed = Mathf.Lerp (currentSpeed, MinSpeed, Time.deltaTime * SpeedDeccrementThreshold);
			} 
			else if ((CarScript.currentPoint >= DecreasingSpeedPoint3 && CarScript.currentPoint <= DecreasingSpeedPoint4))
			{
				if ( currentSpeed > MinSpeed)
					currentSpeed = Mathf.Lerp (currentSpeed, MinSpeed, Time.deltaTime * SpeedDeccrementThreshold);
			} 
			else if ((CarScript.currentPoint >= DecreasingSpeedPoint5 && CarScript.currentPoint <= DecreasingSpeedPoint6))
			{
				if ( currentSpeed > MinSpeed)
					currentSpeed = Mathf.Lerp (currentSpeed, MinSpeed, Time.deltaTime * SpeedDeccrementThreshold);
			} 
			else if ((CarScript.currentPoint >= DecreasingSpeedPoint7 && CarScript.currentPoint <= DecreasingSpeedPoint8))
			{
				if ( currentSpeed > MinSpeed)
					currentSpeed = Mathf.Lerp (currentSpeed, MinSpeed, Time.deltaTime * SpeedDeccrementThreshold);
			} 
			else if ((CarScript.currentPoint >= DecreasingSpeedPoint9 && CarScript.currentPoint <= DecreasingSpeedPoint10))
			{
				if ( currentSpeed > MinSpeed)
					currentSpeed = Mathf.Lerp (currentSpeed, MinSpeed, Time.deltaTime * SpeedDeccrementThreshold);
			} 
			else {
				
				if(currentSpeed <= MaxSpeed)
					currentSpeed = Mathf.Lerp (currentSpeed, MaxSpeed, Time.deltaTime * SpeedIncrementThreshold);
				
			}
			
			CarScript.ChangeSpeed(currentSpeed);
			
		}else if(LCM.LevelCompleted && PlayerPrefs.GetInt("FUEL_ENDED" , 0) == 0){

			CarScript.ChangeSpeed(currentSpeed);
			
			if(CarScript.speed >= 0.5){
				
				currentSpeed -= .5f;
				
			}
		}
	}
}
