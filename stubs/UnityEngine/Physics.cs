/*
 * Stand-in for the Unity engine's physics (Collider, BoxCollider, Rigidbody, Collision,
 * ContactPoint, Physics): enabled colliders on active objects are tested each frame as boxes that
 * ignore rotation; when two begin to overlap OnTriggerEnter (if either is a trigger) or
 * OnCollisionEnter goes to both objects, and OnCollisionExit when they part.
 */
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public virtual Bounds bounds { get { return new Bounds (transform.position, Abs (transform.localScale)); } }
		internal static Vector3 Abs (Vector3 v) { return new Vector3 (Mathf.Abs (v.x), Mathf.Abs (v.y), Mathf.Abs (v.z)); }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		public override Bounds bounds { get { return new Bounds (transform.position + center, Abs (Vector3.Scale (size, transform.localScale))); } }
	}

	public class Rigidbody : Component
	{
		public bool useGravity = true;
		/// <summary>The forces given so far (stand-in only).</summary>
		public List<Vector3> forces { get; private set; } = new List<Vector3> ();
		// A copy keeps its own list of forces.
		internal override void CloneFrom (Component src) { base.CloneFrom (src); forces = new List<Vector3> (((Rigidbody)src).forces); }
		public void AddForce (Vector3 force) { forces.Add (force); }
		public void AddExplosionForce (float force, Vector3 position, float radius, float upwards)
		{
			Vector3 d = transform.position - position;
			float m = d.magnitude;
			// Upwards is added here as a flat upward force, while Unity instead shifts the
			// explosion's centre down to lift the push.
			if (m <= radius) forces.Add (d.normalized * force * (1 - m / radius) + Vector3.up * upwards);
		}
	}

	public struct ContactPoint
	{
		public Vector3 point;
		public Collider thisCollider;
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
		public ContactPoint[] contacts = new ContactPoint[0];
	}

	public static class Physics
	{
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();

		static List<Collider> Live ()
		{
			var list = new List<Collider> ();
			foreach (GameObject go in Engine.objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is Collider && ((Collider)c).enabled && !c.destroyed) list.Add ((Collider)c);
			return list;
		}

		internal static void Reset () { touching.Clear (); }

		internal static void Step ()
		{
			List<Collider> live = Live ();
			var now = new HashSet<(Collider, Collider)> ();
			for (int i = 0; i < live.Count; i++)
				for (int j = i + 1; j < live.Count; j++)
					if (live[i].gameObject != live[j].gameObject && live[i].bounds.Intersects (live[j].bounds))
						now.Add ((live[i], live[j]));
			foreach (var p in now)
				if (!touching.Contains (p)) Contact (p.Item1, p.Item2, true);
			foreach (var p in touching.ToArray ())
				if (!now.Contains (p) && !p.Item1.isTrigger && !p.Item2.isTrigger && p.Item1 && p.Item2) Contact (p.Item1, p.Item2, false);
			touching = now;
		}

		static void Contact (Collider a, Collider b, bool enter)
		{
			bool trigger = a.isTrigger || b.isTrigger;
			Vector3 point = (a.bounds.center + b.bounds.center) / 2;
			foreach (var pair in new[] { (a, b), (b, a) })
			{
				object arg = trigger ? (object)pair.Item2 : new Collision
				{
					collider = pair.Item2,
					contacts = new[] { new ContactPoint { point = point, thisCollider = pair.Item1 } }
				};
				string message = trigger ? "OnTriggerEnter" : enter ? "OnCollisionEnter" : "OnCollisionExit";
				// A trigger pair that parts sends nothing in this stub, unlike Unity, which sends
				// OnTriggerExit.
				if (trigger && !enter) continue;
				foreach (Component c in pair.Item1.gameObject.components.ToArray ())
					if (c is MonoBehaviour && ((MonoBehaviour)c).enabled && pair.Item1.gameObject.activeInHierarchy) Engine.Send ((MonoBehaviour)c, message, arg);
			}
		}

		public static Collider[] OverlapSphere (Vector3 position, float radius)
		{
			return Live ().Where (c =>
			{
				Bounds b = c.bounds;
				Vector3 n = new Vector3 (Mathf.Clamp (position.x, b.min.x, b.max.x), Mathf.Clamp (position.y, b.min.y, b.max.y), Mathf.Clamp (position.z, b.min.z, b.max.z));
				return Vector3.Distance (n, position) <= radius;
			}).ToArray ();
		}
	}
}
