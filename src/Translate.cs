/*
 * Declares six public float fields, a rotation and a translation speed for each axis, to be set in
 * the Inspector.
 */
using UnityEngine;

public class Translate : MonoBehaviour {

	public float RotationSpeedX,
                        RotationSpeedY,
                        RotationSpeedZ,
                        TranslationSpeedX,
                        TranslationSpeedY,
                        TranslationSpeedZ;
	
	// Update is called once per frame
	void LateUpdate () {

	}
}
