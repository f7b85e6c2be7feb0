/*
 * Logs the name of each object that collides with this one, labelling the message as coming from
 * the child cube.
 */
using UnityEngine;

public class CollisionTEst2 : MonoBehaviour {


    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {

    }
    void OnCollisionEnter(Collision obj)
    {
        print("ChildCube Collided With : " + obj.collider.gameObject.name);
    }
}
