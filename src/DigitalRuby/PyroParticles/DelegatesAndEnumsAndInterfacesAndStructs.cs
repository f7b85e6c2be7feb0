/*
 * Shared effect types: serializable minimum and maximum ranges for component fields, an interface
 * for objects that react to a collision, and callbacks raised when a fire projectile or meteor
 * hits something.
 */
using UnityEngine;
using System;
using System.Runtime.CompilerServices;

namespace DigitalRuby.PyroParticles
{
	[Serializable]
	public struct RangeOfIntegers
	{
		public int Minimum;

		public int Maximum;
	}

	[Serializable]
	public struct RangeOfFloats
	{
		public float Minimum;

		public float Maximum;
	}

	public interface ICollisionHandler
	{
		void HandleCollision(GameObject obj, Collision c);
	}

	// collision delegate
	public delegate void FireProjectileCollisionDelegate(FireProjectileScript script, Vector3 pos);
	public delegate void MeteorSwarmCollisionDelegate(MeteorSwarmScript script, GameObject meteor);
}
