using UnityEngine;
using StartApp;

public class StartAppBackPlugin : MonoBehaviour {

	// Use this for initialization
	void Start () {

        // The ad is loaded at start so one is ready when back is pressed.
        StartApp.StartAppWrapper.loadAd();
	}
	
	// Update is called once per frame
	void Update () {

        if (Input.GetKeyUp(KeyCode.Escape))
        {
            

            // If the wrapper does not handle the back press the app quits.
            if (!StartApp.StartAppWrapper.onBackPressed(gameObject.name))
                exit();
            

        }
	}

    void exit(){

        Application.Quit();
    }
}
