/*
 * Spins this wheel about its local x axis by RotationSpeedX degrees every frame. It stops once the
 * elapsed time passes the referenced animation clip's length minus 0.8 seconds.
 */
using UnityEngine;

public class CarrtyreRot : MonoBehaviour {
    public float RotationSpeedX;

    public Animation anim;

    public AnimationClip anim1;

    public float counter;
	// Use this for initialization
	void Start () {
        anim1 = anim.clip;
	}
	
	// Update is called once per frame
	void Update () {
        counter = counter + Time.deltaTime;
        if (counter <= anim1.length-0.8) {
            transform.Rotate(RotationSpeedX, 0, 0);
        }
	}
}
