/*
 * Finds the object at "PlayerCar/CarLane" and destroys this object DestroyTime seconds after it
 * first comes within 25 units of it.
 */
using UnityEngine;

public class DestroyOnPlayerPassBy : MonoBehaviour 
{
	public GameObject CarLAne;
	public float DestroyTime=2f;

	private bool once;

	void Start () 
	{

	}
	
	void Update () 
	{
		
		// Find runs again each frame until the path resolves.
		if (!CarLAne) 
		{
			CarLAne = GameObject.Find ("PlayerCar/CarLane");
	
		} else 
		{
			if (Vector3.Distance (transform.position, CarLAne.transform.position) <= 25) 
			{
				// Keeps Destroy from being scheduled again every frame during the delay.
				if (!once) 
				{
					once = true;
					Destroy (this.gameObject, DestroyTime);
				}							
			}
		}	
	}
}
