/*
 * Adds the straight-line distance moved since the previous frame to a running total and prints it
 * every frame; Start seeds the last position.
 */
using UnityEngine;

public class distanceMeasure : MonoBehaviour {


	private float distanceTravelled = 0;

	private Vector3 lastPosition;

	// Use this for initialization
	void Start () {


		lastPosition = transform.position;

	}
	
	// Update is called once per frame
	void Update () {


		distanceTravelled += Vector3.Distance(transform.position, lastPosition);
		lastPosition = transform.position;
		print ("Total Distance... " + distanceTravelled);






	
	}







}
