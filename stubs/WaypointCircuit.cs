// Stand-in for the engine maker's sample waypoint circuit, which is not to be had: the route runs
// through its waypoints and back to the first, and a distance along it gives a point on it.
using UnityEngine;

public class WaypointCircuit : MonoBehaviour
{
	public Transform[] waypoints;

	public struct RoutePoint
	{
		public Vector3 position;
	}

	public RoutePoint GetRoutePoint(float distance)
	{
		float length = 0;
		for (int i = 0; i < waypoints.Length; i++)
			length += (Next(i) - waypoints[i].position).magnitude;
		distance %= length;
		for (int i = 0; ; i++)
		{
			Vector3 from = waypoints[i].position;
			float segment = (Next(i) - from).magnitude;
			if (distance <= segment || i == waypoints.Length - 1)
				return new RoutePoint { position = Vector3.Lerp(from, Next(i), distance / segment) };
			distance -= segment;
		}
	}

	Vector3 Next(int i)
	{
		return waypoints[(i + 1) % waypoints.Length].position;
	}
}
