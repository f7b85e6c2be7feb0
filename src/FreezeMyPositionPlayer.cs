/*
 * Pins the local position to its Start value every frame and hides the mesh once CC.once is set.
 */
using UnityEngine;

public class FreezeMyPositionPlayer : MonoBehaviour 
{
	public Vector3 InitialPosition;
	public CrashCar CC;
	
	void Start () 
	{
		InitialPosition=transform.localPosition;
	}
	
	void Update () 
	{
		transform.localPosition=InitialPosition;
		
		if (CC.once) 
		{
			this.gameObject.GetComponent<MeshRenderer> ().enabled = false;
		}
	}
}
