using UnityEngine;

/// <summary>
/// Patrolling: while enabled, walks the object along its points in a loop at its speed, facing
/// where it goes. Disabled, it stands.
/// </summary>
public class Way_Points : MonoBehaviour {

	public Vector3[] points;
	public float speed = 2f;
	int current;

	void Update () {
		if(points == null || points.Length == 0)
			return;
		Vector3 toPoint = points[current] - transform.position;
		float step = speed * Time.deltaTime;
		if(toPoint.magnitude <= step)
		{
			transform.position = points[current];
			current = (current + 1) % points.Length;
		}
		else
		{
			transform.rotation = Quaternion.LookRotation(toPoint);
			transform.position += toPoint.normalized * step;
		}
	}
}
