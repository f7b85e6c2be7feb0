/*
 * Shows the stored slow-motion pickup count in the text after each frame's updates. With pickups
 * left, it hides the in-app button and tints the icon with the acquired colour when the
 * slow-effect flag is 1, or the normal colour when it is 0. With none left, it shows the button
 * and pulses the icon's alpha up and down between the min and max values.
 */
using UnityEngine;
using UnityEngine.UI;

public class SlowPickupsMang : MonoBehaviour {
	public Text MyText;
	public Image SlowImage;
	public Color NormalColor;
	public Color FaintColor;
	public Color AcquiredColor;
	float pulseAlpha;
	public bool reducing;
	public GameObject SlowMotionInappButton;

	public float MinAlphaValue=50f;
	public float MaxAlphaValue=200f;
	public float BlinkingSpeedLight=5f;
	public float BlinkingSpeedDark=5f;

	// Use this for initialization
	void Start () {
		// Starting one above the max means the first blinking frame switches to reducing.
		pulseAlpha = MaxAlphaValue + 1;
		SlowMotionInappButton.SetActive(false);
	}

	void LateUpdate(){
		MyText.text = "" + PlayerPrefs.GetInt ("SLOW_PICKUP_NUMBERS", 0);
		if (PlayerPrefs.GetInt ("SLOW_PICKUP_NUMBERS", 0) > 0) {
			if(PlayerPrefs.GetInt("SLOW_EFFECT",0) == 1)
			SlowImage.color = AcquiredColor;
			else if(PlayerPrefs.GetInt("SLOW_EFFECT",0) == 0)
			SlowImage.color = NormalColor;
			SlowMotionInappButton.SetActive(false);
		} else if (PlayerPrefs.GetInt ("SLOW_PICKUP_NUMBERS", 0) <= 0) {
			SlowMotionInappButton.SetActive(true);
			
			if (!reducing && pulseAlpha >= MaxAlphaValue) {
				reducing = true;
			} else if (reducing && pulseAlpha <= MinAlphaValue) {
				reducing = false;
			}
			
			if (reducing) {
				pulseAlpha -= BlinkingSpeedLight;
			} else if (!reducing) {
				pulseAlpha += BlinkingSpeedDark;
			}
			
			// pulseAlpha is on a 0–255 scale, so a pulseAlpha of 200 gives an alpha of 200/255, about 0.78.
			FaintColor.a = pulseAlpha / 255;
			SlowImage.color = FaintColor;
			
		}
	}
	
}
