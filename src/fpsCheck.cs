/*
 * Shows frame time and frames per second as a label near the upper left, using a smoothed frame
 * duration.
 */
using UnityEngine;

public class fpsCheck : MonoBehaviour {

	float deltaTime = 0.0f;


		// Update is called once per frame
	void Update () {
		// An exponential moving average with weight 0.1: an average of 0.020 and a 0.030 frame
		// give 0.021.
		deltaTime += (Time.deltaTime  - deltaTime) * 0.1f;
	}





	void OnGUI() {

		int w = Screen.width;
		int h = Screen.height;

		GUIStyle st = new GUIStyle();
		Rect rect = new Rect(0, h * 0.2f, w, h * 0.3f);
		st.alignment = TextAnchor.UpperLeft;


		// The font is 5% of the screen height, so 1080 px gives 54.
		st.fontSize = h * 5 / 100;

		st.normal.textColor = new Color (0.0f, 0.0f, 0.5f, 1.0f);
		float msec = deltaTime * 1000.0f;
		float fps = 1.0f / deltaTime;


		string text = string.Format("{0:0.0} ms ({1:0.} fps)", msec, fps );

		GUI.Label(rect , text, st);
	}





}
