/*
 * Dims the attached light by LightMult units per second, so at 2 an intensity of 4 reaches zero in
 * two seconds.
 */
using UnityEngine;

[RequireComponent(typeof(Light))]
public class FlashLight : MonoBehaviour {
    public float LightMult = 2.0f;
	void Update () {
	    if(!GetComponent<Light>())
	        return;
        GetComponent<Light>().intensity -= LightMult * Time.deltaTime;
	}
}
