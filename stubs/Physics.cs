// Stand-in for the Unity engine: colliders as boxes around their transforms, rays, bodies and layers; no physics engine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Physics
	{
		/// <summary>The nearest enabled collider of an active object on the mask's layers that the ray enters within maxDistance.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask = -1)
		{
			hitInfo = new RaycastHit { distance = maxDistance };
			foreach (Collider c in GameObject.all.Where(g => g.live && (layerMask & 1 << g.layer) != 0).SelectMany(g => g.components.OfType<Collider>()))
				if (c.enabled && c.Entered(origin, direction.normalized, out float distance) && distance <= hitInfo.distance)
					hitInfo = new RaycastHit { collider = c, distance = distance };
			return hitInfo.collider != null;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	/// <summary>A box of the transform's scale around its position, the way a unit BoxCollider sits on a cube.</summary>
	public class Collider : Behaviour
	{
		/// <summary>Where a ray from outside the box first meets it; a ray from inside meets nothing, as in Unity.</summary>
		internal bool Entered(Vector3 origin, Vector3 direction, out float distance)
		{
			Vector3 from = origin - transform.position, half = transform.localScale * 0.5f;
			float[] o = { from.x, from.y, from.z }, d = { direction.x, direction.y, direction.z }, h = { MathF.Abs(half.x), MathF.Abs(half.y), MathF.Abs(half.z) };
			float near = 0, far = float.MaxValue;
			for (int i = 0; i < 3; i++) {
				if (d[i] == 0) {
					if (MathF.Abs(o[i]) > h[i])
						far = -1;
					continue;
				}
				float a = (-h[i] - o[i]) / d[i], b = (h[i] - o[i]) / d[i];
				near = MathF.Max(near, MathF.Min(a, b));
				far = MathF.Min(far, MathF.Max(a, b));
			}
			distance = near;
			return near > 0 && near <= far;
		}
	}

	public class CharacterController : Collider
	{
	}

	public class Collision
	{
		public Vector3 impactForceSum;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		public bool freezeRotation;

		/// <summary>A force over one physics step, on a body of mass 1.</summary>
		public void AddForce(Vector3 force) { velocity = velocity + force * Time.fixedDeltaTime; }
		public void MovePosition(Vector3 position) { transform.position = position; }
	}

	public struct LayerMask
	{
		/// <summary>The layer names, in the order the host first names them.</summary>
		static readonly List<string> names = new List<string> { "Default" };
		int mask;

		public static implicit operator int(LayerMask m) { return m.mask; }
		public static implicit operator LayerMask(int m) { return new LayerMask { mask = m }; }

		public static int NameToLayer(string layerName)
		{
			if (!names.Contains(layerName))
				names.Add(layerName);
			return names.IndexOf(layerName);
		}

		public static int GetMask(params string[] layerNames) { return layerNames.Aggregate(0, (m, n) => m | 1 << NameToLayer(n)); }
	}
}
