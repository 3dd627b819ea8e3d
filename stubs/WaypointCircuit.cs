// Stands in for the route script of Unity's sample assets, which no registry serves; written from
// Car's calls alone. The route is the closed loop through the root's children, in order.
using UnityEngine;

public class WaypointCircuit : MonoBehaviour {

	public struct RoutePoint {
		public Vector3 position;
		public Vector3 direction;
	}

	public Transform[] Waypoints {
		get {
			Transform[] points = new Transform[transform.childCount];
			for (int i = 0; i < points.Length; i++) points[i] = transform.GetChild(i);
			return points;
		}
	}

	// The point at that distance along the loop (wrapping around its length) and the way there.
	public RoutePoint GetRoutePoint(float dist) {
		Transform[] points = Waypoints;
		float length = 0;
		for (int i = 0; i < points.Length; i++) length += Vector3.Distance(points[i].position, points[(i + 1) % points.Length].position);
		dist = (dist % length + length) % length;
		for (int i = 0; ; i++) {
			Vector3 from = points[i].position, to = points[(i + 1) % points.Length].position;
			float span = Vector3.Distance(from, to);
			if (dist < span || i == points.Length - 1)
				return new RoutePoint { position = Vector3.Lerp(from, to, dist / span), direction = (to - from).normalized };
			dist -= span;
		}
	}

	public Vector3 GetRoutePosition(float dist) { return GetRoutePoint(dist).position; }
}
