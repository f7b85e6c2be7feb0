/*
 * Drives two looping skid sounds while this object is enabled. Update mutes both when the stored
 * pause flag is 1 and sets both to volume 0.1 when it is 0. Enabling starts them 0.1 s apart, but
 * only if sound is on and the game is not paused. Disabling stops their looping and deactivates
 * them after 0.1 s and 0.2 s.
 */
using UnityEngine;

public class StraightSkidManager : MonoBehaviour {
	public GameObject Sound1;
	public GameObject Sound2;
	
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetInt ("IS_PAUSED", 0) == 1) {
			Sound1.GetComponent<AudioSource> ().volume=0;
			Sound2.GetComponent<AudioSource> ().volume=0;
		} else if (PlayerPrefs.GetInt ("IS_PAUSED", 0) == 0) {
			Sound1.GetComponent<AudioSource> ().volume=0.1f;
			Sound2.GetComponent<AudioSource> ().volume=0.1f;
		}
	}

	void OnEnable(){
		if (PlayerPrefs.GetInt ("SOUND", 0) == 1 && PlayerPrefs.GetInt ("IS_PAUSED", 0) == 0) {
			Sound1.GetComponent<AudioSource> ().loop = true;
			Sound2.GetComponent<AudioSource> ().loop = true;
			Invoke("Sound1Enable",0);
			Invoke("Sound2Enable",0.1f);
		}
	}

	void OnDisable(){
		Sound1.GetComponent<AudioSource> ().loop = false;
		Sound2.GetComponent<AudioSource> ().loop = false;
		Invoke("Sound1Disable",0.1f);
		Invoke("Sound2Disable",0.2f);
	}

	void Sound1Enable(){
		Sound1.SetActive (true);
	}
	void Sound2Enable(){
		Sound2.SetActive (true);
	}
	void Sound1Disable(){
		Sound1.SetActive (false);
	}
	void Sound2Disable(){
		Sound2.SetActive (false);
	}
}
