// Stands in for the Unity engine (UnityEngine): physics with one collider, the sphere. A Rigidbody's
// velocity moves its object each fixed step; colliders that first overlap, one of them with a
// Rigidbody, send OnCollisionEnter to both objects' scripts.
using System.Collections.Generic;

namespace UnityEngine {

	public class Rigidbody : Component {
		public Vector3 velocity;
	}

	public class SphereCollider : Component {
		public Vector3 center;
		public float radius = 0.5f;
		internal Vector3 worldCenter { get { return transform.position + transform.rotation * center; } }
	}

	public class Collision {
		public GameObject gameObject;
	}

	public struct RaycastHit {
		public Transform transform;
		public Vector3 point;
	}

	public static class Physics {
		internal static HashSet<KeyValuePair<SphereCollider, SphereCollider>> contacts = new HashSet<KeyValuePair<SphereCollider, SphereCollider>>();

		// The nearest active collider that the ray enters within maxDistance.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit();
			Vector3 way = direction.normalized;
			foreach (SphereCollider c in Engine.Live<SphereCollider>()) {
				Vector3 toCenter = c.worldCenter - origin;
				float along = Vector3.Dot(toCenter, way);
				float inside = c.radius * c.radius - (Vector3.Dot(toCenter, toCenter) - along * along);
				if (inside < 0) continue;
				float distance = along - (float)System.Math.Sqrt(inside);
				if (distance < 0 || distance > maxDistance) continue;
				maxDistance = distance;
				hitInfo = new RaycastHit { transform = c.transform, point = origin + way * distance };
			}
			return hitInfo.transform != null;
		}

		internal static void Step() {
			// Only velocity moves a body in this stub, with no gravity and no push-back on
			// contact, unlike Unity, where a Rigidbody falls under gravity by default and
			// colliders separate.
			foreach (Rigidbody body in Engine.Live<Rigidbody>())
				body.transform.position += body.velocity * Time.deltaTime;
			List<SphereCollider> colliders = Engine.Live<SphereCollider>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
					Touch(colliders[i], colliders[j]);
		}

		static void Touch(SphereCollider a, SphereCollider b) {
			KeyValuePair<SphereCollider, SphereCollider> pair = new KeyValuePair<SphereCollider, SphereCollider>(a, b);
			bool moving = a.GetComponent<Rigidbody>() != null || b.GetComponent<Rigidbody>() != null;
			if (!moving || Vector3.Distance(a.worldCenter, b.worldCenter) >= a.radius + b.radius) {
				contacts.Remove(pair);
				return;
			}
			if (!contacts.Add(pair)) return;
			foreach (Component c in a.gameObject.components.ToArray()) Engine.Send(c, "OnCollisionEnter", new Collision { gameObject = b.gameObject });
			foreach (Component c in b.gameObject.components.ToArray()) Engine.Send(c, "OnCollisionEnter", new Collision { gameObject = a.gameObject });
		}
	}
}
