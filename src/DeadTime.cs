/*
 * Destroys its own game object LifeTime seconds after it starts, three by default.
 */
using UnityEngine;

public class DeadTime : MonoBehaviour {
    public float LifeTime = 3;
	void Start () {
        Destroy(gameObject,LifeTime);
	}

    void Update() { 
          
    }
}
