using System.Collections.Generic;
using UnityEngine;

public class AiVehicleTraffic : MonoBehaviour
{
	private Transform myTransform;
	private Rigidbody rb;
	public float distancePoint = 3f;
	private List<Transform> line4 = new List<Transform>();
	public int currentPoint;
	public float speed;
	public float speedRotate = 1f;
	private Vector3 vector;
	public Transform pointLine4;
	private float currentRotation;
	private float rotationDamping;
	
	private void Start(){
		myTransform = GetComponent<Transform>();
		rb = GetComponent<Rigidbody>();

		RoadRight();
	}

	/// <summary>
	/// Every descendant of pointLine4, but not pointLine4 itself, becomes a waypoint. Hierarchy
	/// order sets the driving order.
	/// </summary>
	private void RoadRight(){

		Component[] objs = pointLine4.GetComponentsInChildren (typeof(Transform));

		foreach(Transform obj in objs){
			if (obj != pointLine4) {
				line4.Add (obj);
			}
		}
	}

	private void Update(){
	
		var tform = transform;
		// The waypoint is moved to the car's own height, so only horizontal distance counts toward
		// reaching it.
		var localPos = tform.InverseTransformPoint(new Vector3(line4[currentPoint].position.x, tform.position.y, line4[currentPoint].position.z));

		Debug.DrawLine (myTransform.position, line4 [currentPoint].position, Color.blue);

		// Within distancePoint (3 by default), the car moves on to the next waypoint; after the last it
		// runs the list again from the first.
		if (localPos.magnitude <= distancePoint) {
			currentPoint = (currentPoint + 1) % line4.Count;
		}
		myTransform.Translate (Vector3.forward * Time.deltaTime * speed);

		// Turns toward the waypoint, by its bearing times speedRotate a second.
		float angleZ = Mathf.Atan2 (localPos.x, localPos.z) * Mathf.Rad2Deg * Time.deltaTime * speedRotate + myTransform.eulerAngles.y;

		myTransform.eulerAngles = new Vector3(myTransform.eulerAngles.x, angleZ, myTransform.eulerAngles.z);

	}
}
