/*
 * OnAdClicked restarts both rods by deactivating and then reactivating them. The static
 * ClickNumber is shared by every instance and allows five restarts, counting 1 through 5.
 */
using UnityEngine;

public class EnableOnTimeScale1 : MonoBehaviour {

	public GameObject Rod1;
	public GameObject Rod2;
	 public static int ClickNumber = 1;

	// Use this for initialization
	void Start () {
	
	}
	void ds() {
		Rod1.SetActive (false);
		Rod2.SetActive (false);
	}
	// Update is called once per frame
	void Update () {
	}
	public void OnAdClicked()
	{
		if (ClickNumber <= 5) {
			ClickNumber+=1;
			Rod1.SetActive(false);
			Rod2.SetActive(false);
			Rod1.SetActive(true);
			Rod2.SetActive(true);
		}
	}
}
