/*
 * Runs a timed tutorial. Start hides all three images, then shows image 2 at once, image 3 at 4 s
 * and image 4 at 8 s, and each step hides the other two. At 12 s it starts loading Scene1 in the
 * background. While that load runs, Update writes its progress as a percentage to the loading
 * text, and it drops the handle once the load is done.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutMang : MonoBehaviour {
	public GameObject Img2;
	public GameObject Img3;
	public GameObject Img4;

	private AsyncOperation loading_obj;
	public Text LoadingText;
	public GameObject LoadingObjects;

	void Actim2(){
		Img2.SetActive (true);
		Img3.SetActive (false);
		Img4.SetActive (false);
	}
	
	void Actim3(){
		Img2.SetActive (false);
		Img3.SetActive (true);
		Img4.SetActive (false);
	}
	
	void Actim4(){
		Img2.SetActive (false);
		Img3.SetActive (false);
		Img4.SetActive (true);
	}
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("CAN_SHOW_ADS", 0) == 0) {
		}
		Img2.SetActive (false);
		Img3.SetActive (false);
		Img4.SetActive (false);
		Invoke("Actim2",0);
		Invoke("Actim3",4);
		Invoke("Actim4",8);
		Invoke ("LoadScene1", 12);
		// The loading UI stays hidden until LoadLevelAsyn shows it.
		LoadingObjects.SetActive (false);
	}

	void Update(){
		if (loading_obj != null) {

			if (!loading_obj.isDone) {
				// The cast cuts off the fraction, so a progress of 0.456 shows as "45%".
				LoadingText.text=""+(int)(loading_obj.progress*100)+"%";
			} else {

				loading_obj=null;
			}


		}
	}

	void LoadScene1(){
		LoadLevelAsyn ("Scene1");
	}


	void LoadLevelAsyn(string name){

		loading_obj = Application.LoadLevelAsync (name);

		LoadingObjects.SetActive (true);
		

	}
}
