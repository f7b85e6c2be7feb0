/*
 * Drives a health icon from two PlayerPrefs flags that Start resets to 0. REVIVED makes the icon
 * pulse fast, LOW_HEALTH makes it pulse slowly, and with neither flag set it shows NormalColor.
 * Each pulse step moves pulseAlpha between the alpha limits and writes pulseAlpha/255 as FaintColor's alpha.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthPickUpAndRiviveAnim : MonoBehaviour {

	public Image MyImage;
	public Color NormalColor;
	public Color FaintColor;
	private float pulseAlpha;
	public bool reducing;
	public bool Revive,LowHealth;
	public float MinAlphaValue = 50, MaxAlphaValue = 200, BlinkingSpeedLight = 5, BlinkingSpeedDark = 5;

	// Use this for initialization
	void Start () {
		pulseAlpha = MaxAlphaValue+1;
		PlayerPrefs.SetInt ("REVIVED", 0);
		PlayerPrefs.SetInt ("LOW_HEALTH", 0);
	}
	
	void LateUpdate () {
		if (PlayerPrefs.GetInt ("REVIVED", 0) == 0) {
						Revive = false;
				} else if (PlayerPrefs.GetInt ("REVIVED", 0) == 1) {
						Revive = true;
				}
		if (PlayerPrefs.GetInt ("LOW_HEALTH", 0) == 0) {
			LowHealth = false;
		} else if (PlayerPrefs.GetInt ("LOW_HEALTH", 0) == 1) {
			LowHealth = true;
				}

		// Revive takes precedence when both flags are 1. Steps of 30 down and 60 up from 201 run
		// 171, 141, 111, 81, 51, 21, then 81, 141, 201, so alpha can dip below MinAlphaValue.
		if (Revive) {
			BlinkingSpeedLight = 30;
			BlinkingSpeedDark = 60;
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
			MyImage.color = FaintColor;
		}

		else if (LowHealth) {
			// These writes replace the Inspector blink speeds for the rest of the object's life.
			BlinkingSpeedLight = 10;
			BlinkingSpeedDark = 10;
						if (reducing == false && pulseAlpha >= MaxAlphaValue) {
								reducing = true;
						}
						else if (reducing == true && pulseAlpha <= MinAlphaValue) {
								reducing = false;
						}
						if (reducing) {
								pulseAlpha = pulseAlpha - BlinkingSpeedLight;
						} else if (reducing == false) {
								pulseAlpha = pulseAlpha + BlinkingSpeedDark;
						}
						FaintColor.a = pulseAlpha / 255;
						MyImage.color = FaintColor;
				} else
						MyImage.color = NormalColor;
	
	}
}
