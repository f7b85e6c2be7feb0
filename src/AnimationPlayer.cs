using UnityEngine;

public class AnimationPlayer : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void buttonAnim(){
		GetComponent<Animation>().Play("RightButton");
		GetComponent<Animation>()["LeftButton"].layer = 1;
		GetComponent<Animation>().Play("LeftButton");
	}
}
