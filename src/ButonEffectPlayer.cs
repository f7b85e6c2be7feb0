/*
 * Cross-fades to the named clip on the object's Animation every EffectOuccrenceTime seconds, the
 * first time one interval after Start.
 */
using UnityEngine;

public class ButonEffectPlayer : MonoBehaviour {

    public string animName = "Enter Animation Name";
    public float EffectOuccrenceTime = 2.5f;

    // Use this for initialization
    void Start () {
	    Invoke("PlayAnim",EffectOuccrenceTime);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    void PlayAnim() {
        GetComponent<Animation>().CrossFade(animName, .005f);
        // Each call schedules the next, which keeps the loop going in scaled time.
        Invoke("PlayAnim", EffectOuccrenceTime);
    }
}
