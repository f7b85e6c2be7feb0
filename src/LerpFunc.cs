/*
 * Updatess slides x between minimum and maximum, raising t by half of deltaTime, and swaps the
 * ends when t passes 1; t is static, so every instance shares one t.
 */
using UnityEngine;

public class LerpFunc : MonoBehaviour {

	public float minimum = -1.0F;
	public float maximum = 1.0F;
	static float t = 1.0f;
	
	/// <summary>
	/// Also forces y and z to 0; with ends -1 and 1 at t 0.5, x is 0.
	/// </summary>
	void Updatess() {
		transform.position = new Vector3(Mathf.Lerp(minimum, maximum, t),0,0);
		t += 0.5f * Time.deltaTime;
		if (t > 1.0f)
		{
			float temp = maximum;
			maximum = minimum;
			minimum = temp;
			t = 0.0f;
		}
	}
	// Use this for initialization
	void Start () {
		transform.Translate (Vector3.up * Time.deltaTime, Space.World);
	}
}
