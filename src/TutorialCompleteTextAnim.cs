/*
 * Types a completion message into the text one character at a time. It starts one coroutine per
 * character, and each waits its own delay before appending its character.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
public class TutorialCompleteTextAnim : MonoBehaviour {

	public Text MyText;

	void Start () {
		StartCoroutine (Display ("E", 0));
		StartCoroutine (Display ("N",0.1f));
		StartCoroutine (Display ("J",0.2f));
		StartCoroutine (Display ("O",0.3f));
		StartCoroutine (Display ("Y",0.4f));
		StartCoroutine (Display (" ",0.4f));
		StartCoroutine (Display ("T",0.5f));
		StartCoroutine (Display ("H",0.6f));
		StartCoroutine (Display ("E",0.7f));
		StartCoroutine (Display (" ",0.7f));
		StartCoroutine (Display ("R",0.8f));
		StartCoroutine (Display ("A",0.8f));
		StartCoroutine (Display ("C",0.9f));
		StartCoroutine (Display ("E",1));
		StartCoroutine (Display ("!",1));
	}
	
	IEnumerator Display(string Str, float delayTime){
		yield return new WaitForSeconds (delayTime);
		// This appends to whatever the text already holds, so any text set in the editor stays in
		// front of the message.
		MyText.text = "" + MyText.text + Str; 
	}
}
