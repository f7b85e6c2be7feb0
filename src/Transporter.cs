/*
 * Lets the player car turn into a truck for a while once enough cash is picked up. Each CashPickUp
 * collision in car form adds 10 to a counter, which Update shows as a fill bar, and a nearly full
 * bar shows the button. The button calls Transformer, which plays an animation for the current
 * lane. Two seconds later ActiveTruck hides the car models, widens the collider and speeds up
 * time, then schedules PlayAnim and ActiveBack to reverse it. State passes between these steps
 * through fields, Invoke delays and PlayerPrefs keys.
 */
using UnityEngine;

public class Transporter : MonoBehaviour
{

	public GameObject Car1, Car2, Car3, Car4;
	public GameObject TranformerVeh, doNotChangeLine;
	public int CashForTruck = 50;
	public BoxCollider Collid;
	Vector3 tempSize, tempPos;
	public GameObject FillBar, Button;
	float collectedCash;
	bool transformMe;
	public PlayerCarAI Line;
	public GameObject help;
	public AIRecord AI;
    public GameObject obj;

    public AudioSource CarSound;
    public AudioClip carsoundClip;
    public AudioClip trucksoundClip;
    void Awake(){
	}

	void Start ()
    {
        Collid = gameObject.GetComponent<BoxCollider>();

		FillBar.GetComponent<UnityEngine.UI.Image> ().fillAmount = 0f;
		doNotChangeLine = GameObject.Find ("PlayerCar");
		Line = GameObject.Find ("PlayerCar").GetComponent<PlayerCarAI> ();
		// Resetting the key on each scene start means the help popup opens at most once per scene
		// load, the first time the bar passes 0.9.
		PlayerPrefs.SetInt ("TRUCK_HELP", 0);
	}

	void Update(){
		if (!TranformerVeh.activeInHierarchy) {
			FillBar.GetComponent<UnityEngine.UI.Image> ().fillAmount = collectedCash / CashForTruck;

		}
		// With CashForTruck at 50, four pickups give 40/50 = 0.8 and keep the button hidden, and
		// the fifth gives 1.0 and shows it.
		if (FillBar.GetComponent<UnityEngine.UI.Image> ().fillAmount > 0.9f) {
			if (PlayerPrefs.GetInt ("TRUCK_HELP", 0) == 0) {
				PlayerPrefs.SetInt ("TRUCK_HELP", 1);
				help.SetActive (true);
			}
			Button.SetActive (true);
		} else {
			Button.SetActive (false);
		}
	}
	void OnCollisionEnter(Collision other){
// Pickups count only in car form, so the bar does not fill while the truck is shown.
if(other.gameObject.tag=="CashPickUp"&&!TranformerVeh.activeInHierarchy){
			collectedCash += 10f;
}
	}
	public void Transformer(){
		if (help.activeSelf) {
			help.SetActive (false);
			Time.timeScale=1.0f;
		}
		if (Line.CarLane == 0) {
			GetComponent<Animation> ().Play ("Transformer_Mid");
		} else if (Line.CarLane == 1) {
			GetComponent<Animation> ().Play ("Transformer_Right");
		} else if (Line.CarLane == -1) {
			GetComponent<Animation> ().Play ("Transformer_Left");
		}
		PlayerPrefs.SetInt ("MOTION_BLUR", 0);
		CancelInvoke ("ActiveTruck");
		Invoke ("ActiveTruck", 2.0f);
	}
	void ActiveTruck(){
		AI.zapTime +=0.3f;
		// Invoke delays run on scaled time, so at 1.5 the 12 s truck phase lasts about 8 real
		// seconds and PlayAnim fires after about 6.7.
		Time.timeScale=1.5f;
		if (Car1.activeInHierarchy || Car2.activeInHierarchy || Car3.activeInHierarchy || Car4.activeInHierarchy) 
        {
            Car1.SetActive(false);
            Car2.SetActive(false);
            Car3.SetActive(false);
            Car4.SetActive(false);


            TranformerVeh.SetActive (true);
			// While in truck form the collider is 40 by 40 and centred at z 5. ActiveBack later
			// sets it to 7.5 by 19 at centre z -2.5 and keeps the y values copied here.
			tempSize = Collid.size;
			tempSize.x = 40f;
			tempSize.z = 40f;
			Collid.size = tempSize;
			tempPos = Collid.center;
			tempPos.z = 5f;
			Collid.center = tempPos;
			FillBar.GetComponent<UnityEngine.UI.Image> ().fillAmount = 0f;
			collectedCash = 0;
			Invoke ("SpeedEffectEnable", 0.5f);
			Invoke ("ActiveBack", 12f);
			Invoke ("PlayAnim", 10f);
		}
		CarSound.clip = trucksoundClip;
		CarSound.Play ();
	}



	void ActiveBack(){
		AI.zapTime -= 0.3f;
		Time.timeScale=1.0f;
		// Only the car model picked by OPPONENT_CAR comes back, and a value outside 1 to 4 leaves
		// all four hidden.
		if (PlayerPrefs.GetInt ("OPPONENT_CAR", 0) == 1) {
			Car1.SetActive (true);
		} else if (PlayerPrefs.GetInt ("OPPONENT_CAR", 0) == 2) {
			Car2.SetActive (true);
		} else if (PlayerPrefs.GetInt ("OPPONENT_CAR", 0) == 3) {
			Car3.SetActive (true);
		} else if (PlayerPrefs.GetInt ("OPPONENT_CAR", 0) == 4) {
			Car4.SetActive (true);
		}
        doNotChangeLine.GetComponent<PlayerCarAI>().lockTheLine = false;
		PlayerPrefs.SetInt ("MOTION_BLUR", 0);
		TranformerVeh.SetActive (false);
		tempSize.x = 7.5f;
		tempSize.z = 19f;
        Collid.size = tempSize;
		tempPos.z = -2.5f;
		Collid.center = tempPos;
		CarSound.clip = carsoundClip;
		CarSound.Play ();
	}
	void PlayAnim(){
		if (Line.CarLane == 0) {
			GetComponent<Animation> ().Play ("Transformer_Mid");
		} else if (Line.CarLane == 1) {
			GetComponent<Animation> ().Play ("Transformer_Right");
		} else if (Line.CarLane == -1) {
			GetComponent<Animation> ().Play ("Transformer_Left");
		}
	}
	void SpeedEffectEnable(){
		PlayerPrefs.SetInt ("MOTION_BLUR", 1);
	}
	void SpeedEffectDisable(){
		PlayerPrefs.SetInt ("MOTION_BLUR", 0);
	}
}
