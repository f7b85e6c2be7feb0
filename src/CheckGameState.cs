/*
 * Records the application pause state and draws a "Game paused" label while paused. It deactivates
 * Canvass on every pause and every resume alike.
 */
using UnityEngine;
using UnityEngine.UI;
public class CheckGameState : MonoBehaviour
{
	public bool paused;
	public GameObject Canvass;
	void Start()
	{

	}
	void Update()
	{
	}
	void OnGUI()
	{
		if (paused) 
		{
			GUI.Label(new Rect(100, 100, 50, 30), "Game paused");
		}
	}
	void OnApplicationPause(bool pauseStatus)
	{
		paused = pauseStatus;
		Canvass.SetActive(false);
	}
}
