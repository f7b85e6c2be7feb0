/*
 * While play_tik_tik_sound is on, plays the tick sound on every frame in which any marker is
 * within the threshold distance of distance_from.
 */
using UnityEngine;

public class play_tik_tik : MonoBehaviour {

	public GameObject[] objs;
	public GameObject distance_from;
	public bool play_tik_tik_sound;
	public float min_distt_threshold;
	AudioSource source;
	// Use this for initialization
	void Start () {
		play_tik_tik_sound = false;
		min_distt_threshold = Vector3.Distance (distance_from.transform.position, objs [0].transform.position);
		// The threshold is the starting distance to the first marker plus 0.95, so that marker
		// counts as near at the start.
		min_distt_threshold += 0.95f;




		source = gameObject.GetComponent<AudioSource> ();



	}

	int index;
	// Update is called once per frame
	void Update () {
		if (play_tik_tik_sound) {
			for (int i = 0; i < objs.Length; i++) {
				float distance = Vector3.Distance (distance_from.transform.position, objs [i].transform.position);
				if (distance < min_distt_threshold) {
					// Play restarts the clip, so several near markers in one frame still give one
					// tick.
					source.Play ();
				}
			}
		}

	}
}
