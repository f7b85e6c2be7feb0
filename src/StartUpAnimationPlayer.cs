/*
 * Plays a random camera intro clip at scene start with timed voice cues, then crossfades to camera
 * clips when the car reaches configured waypoints. When SOUND is 1, Start shows the Get Ready
 * audio object from 0.3 s to 2.5 s and the Lets Start object from 2.3 s to 5 s. It also sets
 * Playing_Start_Up_Animation to 1 and clears it after 4 s. Update compares Parent.currentPoint
 * with the waypoints every frame. In survival scenes, LateUpdate eases the SmoothFollow distance
 * and height once no clip is playing.
 */
using UnityEngine;

public class StartUpAnimationPlayer : MonoBehaviour {

	public hoMove Parent;
	public GameObject GetReadyAudio;
	public GameObject LetsStartAudio;
	/// <summary>
	/// With the default of 1000, a waypoint clip plays only if the path reaches waypoint 1000, so
	/// each scene sets its own values.
	/// </summary>
	public int RightTurnPoint1 = 1000, RightTurnPoint2 = 1000, UnderPass = 1000,UnderPass_4a = 1000, UnderPass_4b = 1000;

	private float XposValue;
	bool r1,r2,uP;

	void DisGetReadyAudio(){

		GetReadyAudio.SetActive(false);

	}

	void PlayGetReadyAudio(){

		GetReadyAudio.SetActive(true);


	}

	void DisLetsStartAudio(){

		LetsStartAudio.SetActive(false);
		
	}
	
	void PlayLetsStartAudio(){
		
		LetsStartAudio.SetActive(true);

		
	}

	void StartUpAnimComplete(){
		PlayerPrefs.SetInt ("Playing_Start_Up_Animation", 0);
	}

	// Use this for initialization
	void Start () {

		if(PlayerPrefs.GetInt("SOUND", 0) == 1){

			Invoke("PlayGetReadyAudio",0.3f);
			Invoke("DisGetReadyAudio",2.5f);

		}
		if(PlayerPrefs.GetInt("SOUND", 0) == 1){
			
			Invoke("PlayLetsStartAudio",2.3f);
			Invoke("DisLetsStartAudio",5f);

		}

		PlayRandomAnimation ();
		PlayerPrefs.SetInt ("Playing_Start_Up_Animation", 1);

		Invoke("StartUpAnimComplete",4.0f);


	}

	void PlayRandomAnimation(){
		// With integer arguments the upper bound is excluded, so this yields 3 to 8, and each
		// value selects one clip.
		switch(UnityEngine.Random.Range(3,9)){

		case 3:
			// A 0.01 s fade makes the switch from the previous clip nearly instant.
			GetComponent<Animation>().CrossFade("StartCamAnim3", 0.01f);
			break;
		case 4:
			GetComponent<Animation>().CrossFade("StartCamAnim9", 0.01f);
			break;
		case 5:
			GetComponent<Animation>().CrossFade("StartCamAnim10", 0.01f);
			break;
		case 6:
			GetComponent<Animation>().CrossFade("StartCamAnim11", 0.01f);
			break;
		case 7:
			
			GetComponent<Animation>().CrossFade("StartCamAnim12", 0.01f);
			break;
		case 8:
		
			GetComponent<Animation>().CrossFade("StartCamAnim13", 0.01f);
			break;
		case 9:
	
			GetComponent<Animation>().CrossFade("StartCamAnim15", 0.01f);
			break;
		}

	}
	
	void LateUpdate () {


		if(!GetComponent<Animation>().isPlaying){
			if(Application.loadedLevelName== "level6Survival" || Application.loadedLevelName== "level7Survival" ||Application.loadedLevelName== "level8Survival" ||Application.loadedLevelName == "level9Survival" || Application.loadedLevelName == "level10Survival"){
				// Each frame closes deltaTime of the gap. For example, distance 20 with deltaTime
				// 0.02 becomes 20 + 30 × 0.02 = 20.6, heading toward 50.
				GetComponent<SmoothFollow> ().distance = Mathf.Lerp (GetComponent<SmoothFollow> ().distance, 50, Time.deltaTime);
				GetComponent<SmoothFollow> ().height = Mathf.Lerp (GetComponent<SmoothFollow> ().height, 10, Time.deltaTime);
			}
		}
	}

	// Update is called once per frame
	void Update () {

		// The test is for equality, so the crossfade is requested on every frame the car stays on
		// that waypoint.
		if(Parent.currentPoint == RightTurnPoint1){
			
			r1 =true;
			if(r1){
				
				AnimZoomR1();
			}
			else{
				
				r1 = false;
			}
			
		}
		else{
			
			r1 =false;
		}

		if(Parent.currentPoint == RightTurnPoint2){
			
			r2 =true;
			if(r2){
				
				AnimZoomR2();
			}
			else{
				
				r2 = false;
			}
			
		}
		else{
			
			r2 =false;
		}

		if(Parent.currentPoint == UnderPass){
			
			uP =true;
			if(uP){
				
				AnimUnderPass();
			}
			else{
				
				uP = false;
			}
			
		}
		else{
			
			uP =false;
		}

		if(Parent.currentPoint == UnderPass){
			
			uP =true;
			if(uP){
				
				AnimUnderPass();
			}
			else{
				
				uP = false;
			}
			
		}
		else{
			
			uP =false;
		}

		if(Parent.currentPoint == UnderPass_4a){
			
			uP =true;
			if(uP){
				
				AnimUnderPass_4();
			}
			else{
				
				uP = false;
			}
			
		}
		else{
			
			uP =false;
		}

		if(Parent.currentPoint == UnderPass_4b){
			
			uP =true;
			if(uP){
				
				AnimUnderPass_4();
			}
			else{
				
				uP = false;
			}
			
		}
		else{
			
			uP =false;
		}
	}
	
	void AnimZoomR1(){
		GetComponent<Animation>().CrossFade("ZoomOut", 0.5f);
	
	}

	void AnimZoomR2(){
		GetComponent<Animation>().CrossFade("ZoomIn", 0.5f);
		
	}

	void AnimUnderPass(){
		GetComponent<Animation>().CrossFade("UnderPass", 0.5f);
		
	}

	void AnimUnderPass_4(){
		GetComponent<Animation>().CrossFade("UnderPass_Level_4", 1f);

	}
}
