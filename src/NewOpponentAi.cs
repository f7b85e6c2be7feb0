/*
 * Places an opponent at a lane offset and respawns it ahead on its path. Start hides the car mesh,
 * advances the path index 10 to 21 points, resets the rotation and applies the lane. Collisions
 * keep a flag recording contact with objects tagged "Opponent".
 */
using UnityEngine;

public class NewOpponentAi : MonoBehaviour 
{
	private bool collided;
	
	public GameObject CarMeshGameObject;
	public hoMove PlayerCubehm;
	public iMove OpponentCubehm;
	
	public int lane;
	
	void Start () 
	{
		Respawn ();
		SetCarLane (lane);
	}
	
	void LateUpdate ()
	{
		if(OpponentCubehm.currentPoint<PlayerCubehm.currentPoint)
		{}
	}
	
	public void SetCarLane(int Lane)
	{
		// Lane -1, 0 or 1 maps to a local X of -14, 0 or 14. Any other value leaves the position
		// unchanged.
		if(Lane==-1)
		{
			gameObject.transform.localPosition=new Vector3(-14,0,0);
		}else
		if(Lane==0)
		{
			gameObject.transform.localPosition=new Vector3(0,0,0);
		}else
		if(Lane==1)
		{
			gameObject.transform.localPosition=new Vector3(14,0,0);
		}
	}
	

	public void Respawn()
	{
		CarMeshGameObject.SetActive(false);
		
		OpponentCubehm.currentPoint=OpponentCubehm.currentPoint+Random.Range(10, 22);
		
		transform.localEulerAngles=Vector3.zero;
	}

	void OnCollisionEnter(Collision col)
	{
		// A collision with any other tag clears the flag.
		if (col.gameObject.tag == "Opponent") 
		{
			collided=true;
		}else
		{
			collided=false;
		}
	}

	void OnCollisionExit(Collision col)
	{
		if (col.gameObject.tag == "Opponent") 
		{
			collided=false;
		}
	}
}
