using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Shows the saved revive count, which defaults to 0. It reads every frame so the number changes as
/// soon as the value is written.
/// </summary>
public class ShowReviveNumbers : MonoBehaviour {
    public Text MyText;
	// Update is called once per frame
	void Update () {
        MyText.text=""+PlayerPrefs.GetInt("REVIVE_PICKUP_NUMBERS",0);
	}
}
