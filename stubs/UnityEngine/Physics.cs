// Stand-in for the Unity engine: a plain physics of axis-aligned boxes, a floor at y = 0 and a point-sized player.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3 (1, 1, 1);
		public bool isTrigger;

		internal bool Contains (Vector3 p)
		{
			Vector3 c = transform.position + center;
			return Math.Abs (p.x - c.x) <= size.x / 2 && Math.Abs (p.y - c.y) <= size.y / 2 && Math.Abs (p.z - c.z) <= size.z / 2;
		}

		/// <summary>The distance along the ray where it enters the box, or -1 where it misses.</summary>
		internal float Enter (Ray ray)
		{
			Vector3 c = transform.position + center;
			float[] o = { ray.origin.x - c.x, ray.origin.y - c.y, ray.origin.z - c.z };
			float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] half = { size.x / 2, size.y / 2, size.z / 2 };
			float near = 0, far = float.MaxValue;
			for (int i = 0; i < 3; i++) {
				if (d[i] == 0) {
					if (Math.Abs (o[i]) > half[i])
						return -1;
					continue;
				}
				float t1 = (-half[i] - o[i]) / d[i], t2 = (half[i] - o[i]) / d[i];
				near = Math.Max (near, Math.Min (t1, t2));
				far = Math.Min (far, Math.Max (t1, t2));
			}
			return near <= far ? near : -1;
		}
	}

	public class CharacterController : Collider
	{
		HashSet<BoxCollider> inside = new HashSet<BoxCollider> ();

		public bool isGrounded { get { return transform.position.y <= 0; } }

		public void Move (Vector3 motion)
		{
			Vector3 from = transform.position;
			Vector3 to = from + motion;
			to.y = Math.Max (to.y, 0);
			foreach (BoxCollider box in Physics.Boxes ()) {
				// A blocked move drops all horizontal motion in this stub; Unity's controller
				// slides along the surface.
				if (!box.isTrigger && box.Contains (to)) {
					to.x = from.x;
					to.z = from.z;
					Engine.Send (gameObject, "OnControllerColliderHit", new ControllerColliderHit { gameObject = box.gameObject });
				}
			}
			transform.position = to;
			foreach (BoxCollider box in Physics.Boxes ()) {
				bool now = box.isTrigger && box.Contains (to);
				if (now && inside.Add (box))
					Engine.Send (box.gameObject, "OnTriggerEnter", this);
				else if (!now)
					inside.Remove (box);
			}
		}
	}

	public class ControllerColliderHit
	{
		public GameObject gameObject;
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			// A zero direction gives NaN here; Unity's Ray normalizes it to a zero vector.
			this.direction = direction * (1 / direction.magnitude);
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3 (0, -9.81f, 0);

		/// <summary>The nearest box the ray enters within maxDistance; boxes that hold the origin are left out.</summary>
		public static bool Raycast (Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit { distance = float.MaxValue };
			foreach (BoxCollider box in Boxes ()) {
				if (box.Contains (ray.origin))
					continue;
				float distance = box.Enter (ray);
				if (distance >= 0 && distance <= maxDistance && distance < hit.distance)
					hit = new RaycastHit { point = ray.origin + ray.direction * distance, distance = distance, collider = box };
			}
			return hit.collider != null;
		}

		internal static List<BoxCollider> Boxes ()
		{
			return Engine.components.FindAll (c => c is BoxCollider).ConvertAll (c => (BoxCollider)c);
		}
	}
}
