using UnityEngine;

public class soundController : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		// The key "sound" defaults to on here, while other scripts read "SOUND" defaulting to off;
		// the keys differ in case.
		if(PlayerPrefs.GetInt("sound",1)==1){
			
			GetComponent<AudioSource>().Play();
		}
		else{
			
			GetComponent<AudioSource>().Stop();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
