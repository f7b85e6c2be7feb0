/*
 * LoadingDelay seconds after start, begins loading SceneName asynchronously.
 */
using UnityEngine;

public class MenuLoaderAfterSplash : MonoBehaviour {

	public string SceneName="Enter Scene Name Here!";

	public float LoadingDelay=1f;
	void Start () 
	{
		Invoke ("LM", LoadingDelay);
	}

	void LM()
	{
		Application.LoadLevelAsync (SceneName);
	}

}
