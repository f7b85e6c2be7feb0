/*
 * Spins and moves the object by fixed amounts per frame. These amounts are not scaled by
 * deltaTime, so the speed follows the frame rate.
 */
using UnityEngine;

public class DummyCarTyreRotate : MonoBehaviour 
{	
	public float RotationSpeedX;
	public float RotationSpeedY;
	public float RotationSpeedZ;
	public float TranslationSpeedX;
	public float TranslationSpeedY;
	public float TranslationSpeedZ;
	
	
	void Update () 
	{	
		transform.Rotate(RotationSpeedX,RotationSpeedY, RotationSpeedZ);		
		transform.Translate(TranslationSpeedX,TranslationSpeedY,TranslationSpeedZ);	
	}
}
