using UnityEngine;
using UnityEngine.UI;

public class ImageFill : MonoBehaviour {

	public Image cooldown;
	public bool coolingDown;
	public float waitTime = 30.0f;
	
	// Update is called once per frame
	void Update () {
		if(coolingDown == true){
			// Drains the full fill in waitTime seconds, e.g. 30 s at 1/30 per second; fillAmount
			// is clamped at 0 by Image.
			cooldown.fillAmount -= 1.0f / waitTime * Time.deltaTime;		
		}
	}
}
