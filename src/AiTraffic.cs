using UnityEngine;

/// <summary>
/// Keeps a traffic car in the lane it starts in: newSteer turns the front wheels toward a point
/// of that lane 10 units ahead, at most 30 degrees.
/// </summary>
public class AiTraffic : MonoBehaviour {

	public float newSteer;
	private Vector3 lane;
	private Vector3 road;

	void Start () {
		lane = transform.position;
		road = transform.forward;
	}

	void Update () {
		Vector3 d = transform.position - lane;
		float along = d.x * road.x + d.y * road.y + d.z * road.z;
		Vector3 target = transform.InverseTransformPoint (lane + road * (along + 10));
		newSteer = Mathf.Clamp (target.x * 6, -30, 30);
	}
}
