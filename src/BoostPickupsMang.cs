/*
 * Shows the boost pickup count and colors the boost icon. With pickups left, the icon uses
 * AcquiredColor while MOTION_BLUR is 1 or NormalColor while it is 0, and the purchase button is
 * hidden. With no pickups, the button shows and the icon's alpha pulses.
 */
using UnityEngine;
using UnityEngine.UI;

public class BoostPickupsMang : MonoBehaviour {

	public Text MyText;
	public Image BoostImage;
	public Color NormalColor;
	public Color FaintColor,AcquiredColor;
	private float pulseAlpha;
	public bool reducing;
	public GameObject BoostInappButton;
	public float MinAlphaValue = 50, MaxAlphaValue = 200, BlinkingSpeedLight = 5, BlinkingSpeedDark = 5;
	// Use this for initialization
	void Start () {
		// Starting just above MaxAlphaValue makes the first pulse step fade down.
		pulseAlpha = MaxAlphaValue+1;
		BoostInappButton.SetActive (false);
	}
	
	void LateUpdate () {
		MyText.text = ""+PlayerPrefs.GetInt("BOOST_PICKUP_NUMBERS", 0);
		if (PlayerPrefs.GetInt("BOOST_PICKUP_NUMBERS", 0) > 0) {
		if(PlayerPrefs.GetInt("MOTION_BLUR", 0)==1)
			BoostImage.color = AcquiredColor;
		else if(PlayerPrefs.GetInt("MOTION_BLUR", 0)==0)
				BoostImage.color = NormalColor;
			BoostInappButton.SetActive (false);
			}
		else if (PlayerPrefs.GetInt("BOOST_PICKUP_NUMBERS", 0) <= 0) {

						BoostInappButton.SetActive (true);
										// Tracing the defaults: pulseAlpha runs 201, 196 … 51, 46, then
										// turns and climbs by 5 to 201, so alpha swings between
										// 46/255 and 201/255.
										if (reducing == false && pulseAlpha >= MaxAlphaValue) {
												reducing = true;
										}
										else if (reducing == true && pulseAlpha <= MinAlphaValue) {
												reducing = false;
										}
										if (reducing) {
											pulseAlpha= pulseAlpha - BlinkingSpeedLight;
										} else if (reducing == false) {
											pulseAlpha =pulseAlpha+ BlinkingSpeedDark;
										}
					FaintColor.a = pulseAlpha / 255;
					BoostImage.color = FaintColor;
				}
	}
}
