/*
 * Reads left and right swipes of the first touch. Began keeps the start point. On Moved, a drag
 * longer than SwipeDistance and more horizontal than vertical decides the side, once per touch.
 * SwipingRight and SwipingLeft are true only on the frame the swipe is recognised.
 */
using UnityEngine;

public class Swipe : MonoBehaviour {

	public bool SwipingRight;
	public bool SwipingLeft;

	Vector2 start_point;

	// Screen pixels the finger must travel before a swipe counts.
	float SwipeDistance = 50f;

	bool swipe_done;

	// Update is called once per frame
	void Update () {

		// Cleared every frame, so a flag set here stays true until this Update runs again and
		// every other script sees it exactly once.
		SwipingRight = false;
		SwipingLeft = false;

		if (Input.touches.Length > 0)
		{
			Touch firstTouch = Input.GetTouch(0);
			if (firstTouch.phase == TouchPhase.Began)
			{
				start_point = new Vector2(firstTouch.position.x, firstTouch.position.y);
				swipe_done = false;
			}

			if (firstTouch.phase == TouchPhase.Moved && !swipe_done)
			{
				Vector2 end_point = new Vector2(firstTouch.position.x, firstTouch.position.y);
				Vector2 swipe_dir = end_point - start_point;

				if (swipe_dir.magnitude > SwipeDistance && Mathf.Abs (swipe_dir.x) > Mathf.Abs (swipe_dir.y))
				{
					swipe_done = true;

					if (swipe_dir.x > 0)
						SwipingRight = true;
					else
						SwipingLeft = true;
				}
			}
		}
	}
}
