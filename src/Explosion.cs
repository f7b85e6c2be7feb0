/*
 * On start, plays one random clip from Sounds and pushes every rigidbody within Radius away from
 * this position with Force. The upward modifier of 3 lifts the bodies as well.
 */
using UnityEngine;

public class Explosion : MonoBehaviour {
    public int Force;
    public int Radius;
    public AudioClip[] Sounds;
	void Start () {
	    Vector3 pos = transform.position;
        Collider[] Cliders = Physics.OverlapSphere(pos, Radius);
	    if(Sounds.Length > 0)
            AudioSource.PlayClipAtPoint(Sounds[Random.Range(0, Sounds.Length)], transform.position);

        foreach (Collider c in Cliders)
        {
            if (c.GetComponent<Rigidbody>())
            {
                c.GetComponent<Rigidbody>().AddExplosionForce(Force, pos, Radius, 3);
            }
        }
	}
}
