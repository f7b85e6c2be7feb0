/*
 * On start, plays one random sound and spawns Num copies of Prefab scattered around this position.
 * Each copy is scaled, given a random push if it has a rigidbody, and destroyed after
 * LifeTimeObject seconds.
 */
using UnityEngine;

public class ExplosionObject : MonoBehaviour {

    public Vector3 Force;
    public GameObject Prefab;
    public int Num;
    public AudioClip[] Sounds;
    public bool RandomScale;
    public int Scale = 20;
    public float LifeTimeObject = 2;
	void Start () {
        if (Sounds.Length > 0)
            AudioSource.PlayClipAtPoint(Sounds[Random.Range(0, Sounds.Length)], transform.position);
        if (Prefab)
        {
            for (int i = 0; i < Num; i++)
            {
                // Integer Random.Range excludes its maximum, so the offsets run from -1 to 0.9 on
                // x and z and from -1 to 1.9 on y, leaning upward.
                Vector3 Offset = new Vector3(Random.Range(-10, 10), Random.Range(-10, 20), Random.Range(-10, 10)) / 10.0f;
                GameObject p = (GameObject)Instantiate(Prefab, transform.position + Offset, transform.rotation);
                Destroy(p, LifeTimeObject);
                float Scl = Scale;
                if (RandomScale)
                {
                    // The maximum is excluded here too, so with Scale 20 each copy gets a size
                    // from 1 to 19; without RandomScale, a Scale of 0 or less keeps the prefab's
                    // own size.
                    Scl = Random.Range(1, Scale);
                }
                if (Scl > 0)
                    p.transform.localScale = new Vector3(Scl, Scl, Scl);

                if (p.GetComponent<Rigidbody>())
                {
                    // Each axis is picked on its own between minus and plus its Force component,
                    // so a zero component gives no push on that axis.
                    Vector3 RandomForce = new Vector3(Random.Range(-Force.x, Force.x), Random.Range(-Force.y, Force.y), Random.Range(-Force.z, Force.z));
                    p.GetComponent<Rigidbody>().AddForce(RandomForce);
                }
            }
        }
	}
}
