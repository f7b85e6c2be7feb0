/*
 * Gives an opponent a short speed surge once the player is near, after a 2 s rest from Start. The
 * surge adds SpeedIncrementValue, takes off twice that after 2 s, and after 4 s restores the speed
 * read at Start. With a speed of 50 and an increment of 10, the speed goes 60, then 40, then 50.
 */
using UnityEngine;

public class OpponentSpeedChanger : MonoBehaviour 
{
	public Transform Player_Car;
	public bool CanChangeSpeed;
	public float SpeedChangingDistance=70;
	public float SpeedIncrementValue=10;
	
	private bool once;
	
	private float normalSpeed;
	
	private bool IntialRest=true;
	
	private void OnceFalse()
	{
		once=false;
	}

	private void DecreaseSpeed()
	{
		GetComponent<Opponent_AI> ().NormalSpeed-=2*SpeedIncrementValue;
	}

	private void NormalSpeedAgain()
	{
		GetComponent<Opponent_AI> ().NormalSpeed = normalSpeed;
	}
	
	void Start () 
	{
		normalSpeed = GetComponent<Opponent_AI> ().NormalSpeed;
		
		InitREstTrue ();
		Invoke ("InitREstFAlse", 2f);
	}
	
	private void InitREstFAlse()
	{
		IntialRest=false;
	}
	
	private void InitREstTrue()
	{
		IntialRest=true;
	}
	
	void Update () 
	{		
		if (CanChangeSpeed && IntialRest==false)
		{
			if(Vector3.Distance(transform.position,Player_Car.position)<=SpeedChangingDistance && !once)
			{						
				changeSpeed();
			}
		}
	}

	public void changeSpeed(){
		// Blocks retriggering for 10 s.
		once=true;
		Invoke("OnceFalse",10f);
		GetComponent<Opponent_AI>().NormalSpeed+=SpeedIncrementValue;
		Invoke("DecreaseSpeed",2f);
		Invoke("NormalSpeedAgain",4f);
	}

	/// <summary>
	/// Only the surge is scaled by x; the drop stays at 2 × increment. With x = 3, a speed of 50
	/// goes 80, then 60, then 50.
	/// </summary>
	public void changeSpeed(int x){
		once=true;
		Invoke("OnceFalse",10f);
		GetComponent<Opponent_AI>().NormalSpeed+=(SpeedIncrementValue*x);
		Invoke("DecreaseSpeed",2f);
		Invoke("NormalSpeedAgain",4f);
	}
}
