/*
 * Types one of a set of messages into a UI Text one letter at a time. Two seconds after the last
 * letter it clears the text and calls de_activate_transparent_image on the wheel's rotate_wheel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class animated_text : MonoBehaviour 
{
	public string message;
	public string[] allMessages;
	public int currentMsg;
	public string textAdded;

	public Text AllTextRefugee;
	public GameObject TypingSoundGO;
	public float letterPause, stopTimerTyperMsgEnd = 2.0f;

	public GameObject[] descSounds;
	public float[] descStopTimer;
	public GameObject BGMusicGO;
	public float start_After;
	public GameObject rotating_wheel;


	void Start () 
	{
		
	}

	void Update (){

	}



	public void StartTyping(int index){
		AllTextRefugee.text = string.Empty;
		message = string.Empty;
		textAdded = string.Empty;
		// index must lie within allMessages, or this throws before typing starts.
		message = allMessages[index];
		StartCoroutine(TypeText());
	}


	IEnumerator TypeText()
	{
		foreach (char letter in message.ToCharArray())
		{
			textAdded += letter;
			AllTextRefugee.text = textAdded;
			
			// WaitForSeconds runs on scaled time, so the pause between letters grows or shrinks
			// with Time.timeScale.
			yield return  new WaitForSeconds (letterPause);
		}
		Invoke ("out_of_corotine", 2.0f);
	}



	void out_of_corotine(){
		AllTextRefugee.text = string.Empty;
		message = string.Empty;
		textAdded = string.Empty;
		rotating_wheel.GetComponent<rotate_wheel> ().de_activate_transparent_image ();
	}

}
