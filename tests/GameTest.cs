// The tests' shared part: each test starts from an empty stand-in engine and empty PlayerPrefs,
// builds the few objects its job needs and runs frames. The engine is one static world, so tests
// run one at a time.
using System;
using UnityEngine;

[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

public abstract class GameTest
{
	protected GameTest ()
	{
		Engine.Reset ();
		GM.canPause = false;
		CubeRotationManager.isTurning = false;
	}

	protected static GameObject Make (string name, Transform parent = null, params Type[] components)
	{
		var go = new GameObject (name, components);
		if (parent != null) go.transform.SetParent (parent);
		return go;
	}

	protected static GameObject Make (string name, params Type[] components) { return Make (name, null, components); }

	protected static T Add<T> (string name, Transform parent = null) where T : Component { return Make (name, parent, typeof (T)).GetComponent<T> (); }

	protected static GameObject Hidden (string name, Transform parent = null)
	{
		GameObject go = Make (name, parent);
		go.SetActive (false);
		return go;
	}

	protected static void Frames (int n) { for (int i = 0; i < n; i++) Engine.Step (); }

	protected static void Seconds (float s) { Engine.Run (s); }

	protected static void SwipeBy (float dx, float dy = 0)
	{
		Engine.Touch (TouchPhase.Began, new Vector2 (640, 360));
		Engine.Step ();
		Engine.Touch (TouchPhase.Moved, new Vector2 (640 + dx, 360 + dy));
		Engine.Step ();
	}

	protected static void Clips (GameObject go, params string[] names)
	{
		Animation a = go.GetComponent<Animation> () ?? go.AddComponent<Animation> ();
		foreach (string n in names) a.AddClip (new AnimationClip (n, 1), n);
	}
}
