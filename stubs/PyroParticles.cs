/*
 * Stand-in for the Pyro Particles asset's scripts, namespace DigitalRuby.PyroParticles (its shared
 * types and FireCollisionForwardScript are shipped in src/). FireProjectileScript, in its Start,
 * hands itself as CollisionHandler to each FireCollisionForwardScript on its object and its
 * children, and passes each collision it is handed on to CollisionDelegate with the contact
 * point; MeteorSwarmScript is an empty component, the game only names its type.
 */
using UnityEngine;

namespace DigitalRuby.PyroParticles
{
	public class FireProjectileScript : MonoBehaviour, ICollisionHandler
	{
		public FireProjectileCollisionDelegate CollisionDelegate;

		void Start()
		{
			foreach (FireCollisionForwardScript forward in GetComponentsInChildren<FireCollisionForwardScript>())
				forward.CollisionHandler = this;
		}

		public void HandleCollision(GameObject obj, Collision c)
		{
			if (CollisionDelegate == null)
				return;
			Vector3 point = c != null && c.contacts != null && c.contacts.Length > 0 ? c.contacts[0].point : obj.transform.position;
			CollisionDelegate(this, point);
		}
	}

	public class MeteorSwarmScript : MonoBehaviour
	{
	}
}
