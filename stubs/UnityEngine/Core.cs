/*
 * Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
 * Behaviour, MonoBehaviour, Transform, RectTransform and the inspector attributes). Objects live in
 * Engine's scene list; messages (Awake, OnEnable, Start, Update, ...) are found by name through
 * reflection and sent by Engine's frame loop.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Object's operators make a destroyed or missing object compare equal to null and test false.
	/// GameObject keeps its components in a list, and the Component types reach their object
	/// through it while Engine sends their messages. Instantiate copies a whole tree through Clone
	/// and CopyTree, and the map they share lets copied fields point into the copy.
	/// </summary>
	public class Object
	{
		internal bool destroyed;
		string _name;
		public virtual string name { get { return _name; } set { _name = value; } }

		static bool Gone (Object o) { return (object)o == null || o.destroyed; }
		public static implicit operator bool (Object o) { return !Gone (o); }
		public static bool operator == (Object a, Object b)
		{
			if (Gone (a) || Gone (b)) return Gone (a) && Gone (b);
			return ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return o is Object && this == (Object)o || o == null && Gone (this); }
		public override int GetHashCode () { return base.GetHashCode (); }
		public override string ToString () { return name; }

		public static void Destroy (Object obj) { Destroy (obj, 0); }
		public static void Destroy (Object obj, float t) { if (obj) Engine.destroyAt.Add (new KeyValuePair<Object, float> (obj, Time.time + t)); }
		public static void DontDestroyOnLoad (Object obj)
		{
			GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
			while (go.transform.parent != null) go = go.transform.parent.gameObject;
			go.keep = true;
		}
		public static T FindObjectOfType<T> () where T : Object
		{
			foreach (GameObject go in Engine.objects.ToArray ())
				if (go.activeInHierarchy) { T c = go.GetComponent<T> (); if (c != null) return c; }
			return null;
		}

		/// <summary>
		/// Unity's Instantiate with a position and rotation leaves the clone without a parent, but
		/// here CopyTree puts the clone under the original's parent.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			Object o = Clone (original);
			Transform t = o as Transform ?? (o as GameObject)?.transform ?? ((Component)o).transform;
			t.position = position;
			t.rotation = rotation;
			return o;
		}

		// Copies the whole object with its children and components; public and [SerializeField]
		// fields are copied, and references into the copied tree point at the copies.
		static Object Clone (Object original)
		{
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object> ();
			GameObject copy = CopyTree (src, src.transform.parent, map);
			copy.name = src.name + "(Clone)";
			foreach (var pair in map.ToArray ())
			{
				if (!(pair.Key is Component) || pair.Key is Transform) continue;
				for (Type t = pair.Key.GetType (); t != typeof (MonoBehaviour) && t != typeof (Component) && t != null; t = t.BaseType)
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						// Each public or [SerializeField] field is copied as it stands, whatever
						// its type, so lists and arrays stay shared with the original and public
						// [NonSerialized] fields are copied too. Unity's serializer gives the copy
						// its own lists and arrays and skips such fields.
						if (!f.IsPublic && f.GetCustomAttribute<SerializeField> () == null) continue;
						object v = f.GetValue (pair.Key);
						Object mapped;
						if (v is Object && map.TryGetValue ((Object)v, out mapped)) v = mapped;
						f.SetValue (pair.Value, v);
					}
			}
			if (copy.activeInHierarchy) Engine.Awaken (copy);
			return original is GameObject ? copy : map[original];
		}

		static GameObject CopyTree (GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject (src.name);
			go.tag = src.tag;
			go.activeSelf = src.activeSelf;
			go.transform.SetParent (parent);
			go.transform.localPosition = src.transform.localPosition;
			go.transform.localRotation = src.transform.localRotation;
			go.transform.localScale = src.transform.localScale;
			map[src] = go;
			map[src.transform] = go.transform;
			foreach (Component c in src.components)
			{
				if (c is Transform) continue;
				Component n = go.Attach ((Component)Activator.CreateInstance (c.GetType ()));
				if (c is Behaviour) ((Behaviour)n).enabledSelf = ((Behaviour)c).enabledSelf;
				if (!(c is MonoBehaviour)) n.CloneFrom (c);
				map[c] = n;
			}
			foreach (Transform child in src.transform.children.ToArray ())
				CopyTree (child.gameObject, go.transform, map);
			return go;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		internal bool keep;
		public Transform transform;
		public string tag = "Untagged";
		public bool activeSelf { get; internal set; }

		public GameObject (string name, params Type[] types)
		{
			this.name = name;
			activeSelf = true;
			transform = (Transform)Attach (new Transform ());
			Engine.objects.Add (this);
			foreach (Type t in types) AddComponent (t);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		// The old setter of Unity 3, still used by the game.
		public bool active { get { return activeInHierarchy; } set { SetActive (value); } }

		public void SetActive (bool value)
		{
			if (value == activeSelf) return;
			bool was = activeInHierarchy;
			activeSelf = value;
			if (!was && activeInHierarchy) Engine.Awaken (this);
			else if (was && !activeInHierarchy) Engine.Disable (this);
		}

		public bool CompareTag (string t) { return tag == t; }

		internal Component Attach (Component c)
		{
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T AddComponent<T> () where T : Component, new () { return (T)AddComponent (typeof (T)); }
		/// <summary>
		/// Unlike Unity, AddComponent sends no Awake or OnEnable here, even on an active object,
		/// and Engine.Step awakens the new component at the start of the next frame.
		/// RequireComponent is never read, so required components are not added.
		/// </summary>
		public Component AddComponent (Type t)
		{
			Component c = Attach ((Component)Activator.CreateInstance (t));
			if (t == typeof (RectTransform)) { components.Remove (transform); transform.Become ((Transform)c); transform = (Transform)c; }
			return c;
		}

		public T GetComponent<T> () { return (T)(object)GetComponent (typeof (T)); }
		public Component GetComponent (Type t) { return components.FirstOrDefault (c => t.IsInstanceOfType (c) && !c.destroyed); }
		/// <summary>
		/// Unity matches only components on active GameObjects, but this search also returns
		/// components on inactive ones.
		/// </summary>
		public T GetComponentInParent<T> ()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				T c = t.gameObject.GetComponent<T> ();
				if (c != null) return c;
			}
			return default (T);
		}

		/// <summary>
		/// Inactive children are included, where Unity's call without arguments leaves them out.
		/// </summary>
		public T[] GetComponentsInChildren<T> ()
		{
			return components.Where (c => !c.destroyed).OfType<T> ().Concat (transform.children.SelectMany (t => t.gameObject.GetComponentsInChildren<T> ())).ToArray ();
		}

		public static GameObject Find (string path)
		{
			string[] parts = path.Trim ('/').Split ('/');
			foreach (GameObject go in Engine.objects)
			{
				if (!go.activeInHierarchy || go.destroyed) continue;
				Transform t = go.transform;
				int i = parts.Length - 1;
				while (i >= 0 && t != null && t.name == parts[i]) { t = t.parent; i--; }
				if (i < 0 && (!path.StartsWith ("/") || t == null)) return go;
			}
			return null;
		}

		/// <summary>
		/// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.objects.Where (g => g.activeInHierarchy && g.tag == tag).ToArray ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public bool CompareTag (string t) { return gameObject.tag == t; }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
		public T GetComponentInParent<T> () { return gameObject.GetComponentInParent<T> (); }
		public T[] GetComponentsInChildren<T> () { return gameObject.GetComponentsInChildren<T> (); }

		// An engine component's copy takes all of its state.
		internal virtual void CloneFrom (Component src)
		{
			for (Type t = GetType (); t != typeof (Behaviour) && t != typeof (Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					f.SetValue (this, f.GetValue (src));
		}
	}

	public class Behaviour : Component
	{
		internal bool enabledSelf = true;
		internal bool awoken, liveOnce;
		public bool enabled
		{
			get { return enabledSelf; }
			set
			{
				if (value == enabledSelf) return;
				enabledSelf = value;
				if (awoken && gameObject.activeInHierarchy) Engine.Send (this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke (string method, float time) { Engine.invokes.Add (new Engine.Timer { owner = this, method = method, at = Time.time + time, rate = -1 }); }
		public void InvokeRepeating (string method, float time, float rate) { Engine.invokes.Add (new Engine.Timer { owner = this, method = method, at = Time.time + time, rate = rate }); }
		public void CancelInvoke () { Engine.invokes.RemoveAll (t => t.owner == (object)this); }
		public void CancelInvoke (string method) { Engine.invokes.RemoveAll (t => t.owner == (object)this && t.method == method); }

		/// <summary>
		/// The coroutine starts even when the object is inactive, where Unity refuses and logs an
		/// error.
		/// </summary>
		public Coroutine StartCoroutine (IEnumerator routine)
		{
			var c = new Coroutine { owner = this };
			c.stack.Push (routine);
			Engine.coroutines.Add (c);
			Engine.Resume (c);
			return c;
		}

		public static void print (object message) { Debug.Log (message); }
	}

	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform> ();
		Transform _parent;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		// Takes over this transform's place when a RectTransform replaces it.
		internal void Become (Transform other)
		{
			other.localPosition = localPosition; other.localRotation = localRotation; other.localScale = localScale;
			other._parent = _parent; other.children = children;
			foreach (Transform c in children) c._parent = other;
			if (_parent != null) _parent.children[_parent.children.IndexOf (this)] = other;
		}

		public Transform parent { get { return _parent; } set { SetParent (value); } }
		/// <summary>
		/// World position and rotation are kept but localScale is left unchanged, where Unity also
		/// adjusts it to keep the world scale.
		/// </summary>
		public void SetParent (Transform p)
		{
			Vector3 pos = position; Quaternion rot = rotation;
			if (_parent != null) _parent.children.Remove (this);
			_parent = p;
			if (p != null) p.children.Add (this);
			position = pos; rotation = rot;
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild (int i) { return children[i]; }

		public Quaternion rotation
		{
			get { return _parent == null ? localRotation : _parent.rotation * localRotation; }
			set { localRotation = _parent == null ? value : Quaternion.Inverse (_parent.rotation) * value; }
		}
		public Vector3 position
		{
			// Only the parent's own localScale scales this offset, so scales further up the tree
			// do not affect it as they do in Unity.
			get { return _parent == null ? localPosition : _parent.position + _parent.rotation * Vector3.Scale (_parent.localScale, localPosition); }
			set
			{
				if (_parent == null) { localPosition = value; return; }
				Vector3 p = Quaternion.Inverse (_parent.rotation) * (value - _parent.position), s = _parent.localScale;
				localPosition = new Vector3 (p.x / s.x, p.y / s.y, p.z / s.z);
			}
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler (value); } }

		public void Rotate (float x, float y, float z) { Rotate (new Vector3 (x, y, z), Space.Self); }
		public void Rotate (Vector3 e) { Rotate (e, Space.Self); }
		public void Rotate (Vector3 e, Space space)
		{
			if (space == Space.Self) localRotation = localRotation * Quaternion.Euler (e);
			else rotation = Quaternion.Euler (e) * rotation;
		}
		public void Translate (float x, float y, float z) { Translate (new Vector3 (x, y, z), Space.Self); }
		public void Translate (Vector3 v) { Translate (v, Space.Self); }
		public void Translate (Vector3 v, Space space) { position += space == Space.Self ? rotation * v : v; }
	}

	public class RectTransform : Transform { }

	public enum Space { World, Self }

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal Stack<IEnumerator> stack = new Stack<IEnumerator> ();
		internal float resumeAt;
		internal int resumeFrame;
	}

	public class YieldInstruction { }
	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage (AttributeTargets.Field)] public class SerializeField : Attribute { }
	[AttributeUsage (AttributeTargets.Field)] public class HideInInspector : Attribute { }
	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute { public RequireComponent (Type t) { } }
}
