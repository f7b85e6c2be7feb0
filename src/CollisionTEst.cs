/*
 * Logs the name of each object that collides with this one. It then logs the name of this object's
 * collider at every contact point, which shows which of its colliders was struck.
 */
using UnityEngine;

public class CollisionTEst : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

    }
    void OnCollisionEnter(Collision obj)
    {
        print("ParentCube Collided With : " + obj.collider.gameObject.name);

        foreach (ContactPoint contact in obj.contacts)
        {
            Debug.Log(contact.thisCollider.name);
        }

    }
}
