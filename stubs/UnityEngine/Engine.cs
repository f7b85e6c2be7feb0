/*
 * Stand-in for the Unity engine's player loop, Time, Input, Application (scene loading), Screen and
 * Debug. Engine is the stand-in-only class through which the host's part (example/ and the tests)
 * registers scene builders, lays input for the next frame, steps frames and resets everything.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Step runs each frame in a fixed order: it swaps input, runs Later actions, sends Awake and
	/// OnEnable to newly active roots, then Start, physics, Update, due Invoke timers, coroutines,
	/// animations, LateUpdate and OnGUI, and ends with due destroys and scene loads. Method caches
	/// each type and message name, even when no method is found.
	/// </summary>
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<KeyValuePair<Object, float>> destroyAt = new List<KeyValuePair<Object, float>> ();
		internal static List<Timer> invokes = new List<Timer> ();
		internal static List<Coroutine> coroutines = new List<Coroutine> ();
		static List<Action> later = new List<Action> ();
		internal static HashSet<KeyCode> keysNext = new HashSet<KeyCode> (), keysDown = new HashSet<KeyCode> (), keysUp = new HashSet<KeyCode> ();
		internal static List<Touch> touchesNext = new List<Touch> ();
		internal static Touch[] touches = new Touch[0];
		internal static string pendingScene;
		internal static AsyncOperation loading;

		/// <summary>The builders of the scenes the host offers, by scene name.</summary>
		public static Dictionary<string, Action> Scenes = new Dictionary<string, Action> ();
		/// <summary>Set when the game calls Application.Quit.</summary>
		public static bool QuitRequested;
		/// <summary>Stand-ins of outside services clear their state here.</summary>
		public static event Action OnReset;

		internal class Timer { public MonoBehaviour owner; public string method; public float at, rate; }

		/// <summary>Runs an action at the start of the next frame.</summary>
		public static void Later (Action a) { later.Add (a); }

		public static void Press (KeyCode key) { keysNext.Add (key); }
		public static void Touch (TouchPhase phase, Vector2 position) { touchesNext.Add (new Touch { phase = phase, position = position, fingerId = touchesNext.Count }); }

		/// <summary>Sends OnApplicationPause to every active script.</summary>
		public static void ApplicationPause (bool paused)
		{
			foreach (MonoBehaviour b in Live ()) Send (b, "OnApplicationPause", paused);
		}

		/// <summary>Ends the scene and every pending call, and clears PlayerPrefs (not their file).</summary>
		public static void Reset ()
		{
			foreach (GameObject go in objects) go.destroyed = true;
			objects.Clear (); destroyAt.Clear (); invokes.Clear (); coroutines.Clear (); later.Clear ();
			keysNext.Clear (); keysDown.Clear (); keysUp.Clear (); touchesNext.Clear (); touches = new Touch[0];
			Physics.Reset (); Scenes.Clear ();
			pendingScene = null; loading = null; QuitRequested = false;
			Time.timeScale = 1; Time.time = 0; Time.deltaTime = 0; Time.frameCount = 0;
			Application.loadedLevelName = "";
			PlayerPrefs.DeleteAll ();
			if (OnReset != null) OnReset ();
		}

		/// <summary>Takes an object out of the scene to serve as a prefab for Instantiate.</summary>
		public static GameObject Prefab (GameObject go)
		{
			foreach (GameObject g in Tree (go)) objects.Remove (g);
			return go;
		}

		/// <summary>Ends the current scene and builds the named one now.</summary>
		public static void LoadScene (string name)
		{
			foreach (GameObject go in objects.ToArray ())
				if (!go.keep && go.transform.parent == null) DestroyNow (go);
			Application.loadedLevelName = name;
			Action build;
			if (Scenes.TryGetValue (name, out build)) build ();
		}

		public static void Run (float seconds, float frame = 1 / 30f)
		{
			for (float t = 0; t < seconds - 1e-4f; t += frame) Step (frame);
		}

		/// <summary>One frame of the given length in real seconds.</summary>
		public static void Step (float frame = 1 / 30f)
		{
			Time.frameCount++;
			Time.unscaledDeltaTime = frame;
			Time.deltaTime = frame * Time.timeScale;
			Time.time += Time.deltaTime;
			keysUp = keysDown; keysDown = keysNext; keysNext = new HashSet<KeyCode> ();
			touches = touchesNext.ToArray (); touchesNext.Clear ();

			List<Action> now = later; later = new List<Action> ();
			foreach (Action a in now) a ();

			foreach (GameObject go in objects.ToArray ()) if (go.transform.parent == null && go.activeInHierarchy) Awaken (go);
			foreach (MonoBehaviour b in Live ())
				if (!b.started) { b.started = true; Send (b, "Start"); }
			Physics.Step ();
			foreach (MonoBehaviour b in Live ()) if (b.started) Send (b, "Update");

			foreach (Timer t in invokes.ToArray ())
			{
				if (t.at > Time.time + 1e-5f || !invokes.Contains (t)) continue;
				if (!t.owner) { invokes.Remove (t); continue; }
				if (t.rate > 0) t.at += t.rate; else invokes.Remove (t);
				Send (t.owner, t.method);
			}
			foreach (Coroutine c in coroutines.ToArray ())
				if (c.resumeAt <= Time.time + 1e-5f && c.resumeFrame <= Time.frameCount && coroutines.Contains (c)) Resume (c);
			foreach (GameObject go in objects.ToArray ())
				foreach (Component a in go.components.ToArray ()) if (a is Animation) ((Animation)a).Advance (Time.deltaTime);

			foreach (MonoBehaviour b in Live ()) if (b.started) Send (b, "LateUpdate");
			foreach (MonoBehaviour b in Live ()) if (b.started) Send (b, "OnGUI");

			foreach (var d in destroyAt.ToArray ())
				if (d.Value <= Time.time + 1e-5f) { destroyAt.Remove (d); DestroyNow (d.Key); }

			if (loading != null && !loading.isDone)
			{
				loading.progress = Math.Min (0.9f, loading.progress + 0.3f);
				if (loading.progress >= 0.9f) { pendingScene = loading.scene; loading.isDone = true; loading.progress = 1; }
			}
			if (pendingScene != null) { string s = pendingScene; pendingScene = null; LoadScene (s); }
		}

		static IEnumerable<MonoBehaviour> Live ()
		{
			foreach (GameObject go in objects.ToArray ())
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToArray ())
					{
						var b = c as MonoBehaviour;
						if (b != null && b.awoken && b.enabledSelf && !b.destroyed && go.activeInHierarchy) yield return b;
					}
		}

		static IEnumerable<GameObject> Tree (GameObject go)
		{
			yield return go;
			foreach (Transform c in go.transform.children.ToArray ())
				foreach (GameObject g in Tree (c.gameObject)) yield return g;
		}

		// Awake, then OnEnable, for every script of an object that has just become active.
		internal static void Awaken (GameObject root)
		{
			foreach (GameObject go in Tree (root).ToArray ())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components.ToArray ())
				{
					var b = c as Behaviour;
					if (b == null || b.destroyed) continue;
					if (!b.awoken) { b.awoken = true; Send (b, "Awake"); if (b.enabledSelf) Send (b, "OnEnable"); }
					else if (b.enabledSelf && !b.liveOnce) Send (b, "OnEnable");
					b.liveOnce = true;
				}
			}
		}

		// OnDisable for every script of an object that has just become inactive; its coroutines end.
		internal static void Disable (GameObject root)
		{
			foreach (GameObject go in Tree (root).ToArray ())
				foreach (Component c in go.components.ToArray ())
				{
					var b = c as Behaviour;
					if (b == null || !b.liveOnce) continue;
					b.liveOnce = false;
					coroutines.RemoveAll (r => r.owner == b);
					if (b.enabledSelf) Send (b, "OnDisable");
				}
		}

		internal static void DestroyNow (Object o)
		{
			if (o.destroyed) return;
			var go = o as GameObject;
			if (go == null)
			{
				var c = (Component)o;
				if (c is Behaviour && ((Behaviour)c).liveOnce && ((Behaviour)c).enabledSelf) Send ((Behaviour)c, "OnDisable");
				if (c is Behaviour && ((Behaviour)c).awoken) Send ((Behaviour)c, "OnDestroy");
				c.destroyed = true;
				c.gameObject.components.Remove (c);
				return;
			}
			if (go.activeInHierarchy) Disable (go);
			foreach (GameObject g in Tree (go).ToArray ())
			{
				foreach (Component c in g.components)
				{
					if (c is Behaviour && ((Behaviour)c).awoken) Send ((Behaviour)c, "OnDestroy");
					c.destroyed = true;
				}
				g.destroyed = true;
				objects.Remove (g);
			}
			if (go.transform.parent != null) go.transform.parent.children.Remove (go.transform);
		}

		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();

		static MethodInfo Method (Type type, string name)
		{
			string key = type.FullName + ":" + name;
			MethodInfo m;
			if (methods.TryGetValue (key, out m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault (x => x.Name == name);
			return methods[key] = m;
		}

		/// <summary>Calls a message by its exact name, as the engine does; returns false where there is none.</summary>
		internal static bool Send (Behaviour b, string name, params object[] args)
		{
			MethodInfo m = Method (b.GetType (), name);
			if (m == null) return false;
			object r;
			try { r = m.Invoke (b, m.GetParameters ().Length == 0 ? null : args); }
			catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw (); throw; }
			if (r is IEnumerator && b is MonoBehaviour) ((MonoBehaviour)b).StartCoroutine ((IEnumerator)r);
			return true;
		}

		internal static void Resume (Coroutine c)
		{
			while (c.stack.Count > 0)
			{
				IEnumerator e = c.stack.Peek ();
				if (!e.MoveNext ()) { c.stack.Pop (); continue; }
				object y = e.Current;
				if (y is IEnumerator) { c.stack.Push ((IEnumerator)y); continue; }
				// A yielded Coroutine, as from yield return StartCoroutine(...), only waits one
				// frame here, where Unity waits until that coroutine ends.
				c.resumeAt = y is WaitForSeconds ? Time.time + ((WaitForSeconds)y).seconds : 0;
				c.resumeFrame = Time.frameCount + 1;
				return;
			}
			coroutines.Remove (c);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public enum KeyCode { None, Escape, LeftArrow, RightArrow, UpArrow, DownArrow, Space, Return }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
		public int fingerId;
	}

	public static class Input
	{
		public static bool GetKeyDown (KeyCode k) { return Engine.keysDown.Contains (k); }
		/// <summary>
		/// No held state is kept, so GetKey is true only in the frame of the press, the same as
		/// GetKeyDown, where Unity reports every frame the key is held.
		/// </summary>
		public static bool GetKey (KeyCode k) { return Engine.keysDown.Contains (k); }
		public static bool GetKeyUp (KeyCode k) { return Engine.keysUp.Contains (k); }
		public static Touch[] touches { get { return (Touch[])Engine.touches.Clone (); } }
		public static Touch GetTouch (int i) { return Engine.touches[i]; }
	}

	public class AsyncOperation
	{
		internal string scene;
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		// The scene changes at the end of the frame.
		public static void LoadLevel (string name) { Engine.pendingScene = name; }
		/// <summary>
		/// Loading is only simulated: progress grows by 0.3 each Step, and on the third Step it
		/// reaches 0.9, isDone is set, progress becomes 1 and the scene loads at the end of that
		/// Step.
		/// </summary>
		public static AsyncOperation LoadLevelAsync (string name)
		{
			Engine.loading = new AsyncOperation { scene = name };
			return Engine.loading;
		}
		public static void Quit ()
		{
			PlayerPrefs.Save ();
			Engine.QuitRequested = true;
		}
	}

	public enum SleepTimeout { NeverSleep = -1, SystemSetting = -2 }

	public static class Screen
	{
		/// <summary>
		/// These sizes are fixed unless the host changes them, where Unity reports the real
		/// display.
		/// </summary>
		public static int width = 1280, height = 720;
		public static SleepTimeout sleepTimeout = SleepTimeout.SystemSetting;
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}
}
