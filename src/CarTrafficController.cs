/*
 * Drives a traffic car by wheel colliders each frame: speed comes from the first wheel's rpm, the
 * front wheels get motor torque below a random top speed of 50 to 60, all four wheels brake at or
 * above it, and the front wheels copy the steer angle of the AiTraffic on the same object.
 */
using System;
using UnityEngine;

public class CarTrafficController : MonoBehaviour
{
	[SerializeField]
	public GameObject CoM;
	public float maxSpeed;
	public float speed;
	public float speed2;
	public WheelCollider[] WheelColliders = new WheelCollider[4];
	public float powerEngine = 3000f;
	public float acceleration = 1f;
	public float maxBrake = 3000f;
	private Rigidbody rb;
	private AiTraffic ai;
	public bool crash = true;
	
	private void Awake(){
	
	}
	
	private void Start(){
		rb = GetComponent<Rigidbody>();
		rb.centerOfMass = CoM.transform.localPosition;
		ai = GetComponent<AiTraffic>();

		maxSpeed = UnityEngine.Random.Range (50f, 60f);
	}
	
	private void Update(){
		Move();
		Rotate ();
	}
	
	private void Move(){
		// 2πr times rpm gives metres per minute, and times 60 over 1000 gives km/h, e.g. r 0.5 and
		// rpm 300 give about 56.5.
		speed = 2 * Mathf.PI * WheelColliders[0].radius * WheelColliders[0].rpm * 60 / 1000;
		if(speed >= maxSpeed)
			Brake();
		else
		Accel();

	
	}

	public void Accel(){
		WheelColliders[0].motorTorque = powerEngine * 1f;
		WheelColliders[1].motorTorque = powerEngine * 1f;
		WheelColliders[0].brakeTorque = 0; 
		WheelColliders[1].brakeTorque = 0; 
		WheelColliders[2].brakeTorque = 0; 
		WheelColliders[3].brakeTorque = 0;
	}
	
	public void Brake(){
	
		WheelColliders[0].brakeTorque = maxBrake * 4f * 1f;
		WheelColliders[1].brakeTorque = maxBrake * 4f * 1f;
		WheelColliders[2].brakeTorque = maxBrake * 1f; 
		WheelColliders[3].brakeTorque = maxBrake * 1f; 
		WheelColliders[0].motorTorque = 0; 
		WheelColliders[1].motorTorque = 0; 

	}

	private void Rotate(){
		WheelColliders[0].steerAngle = ai.newSteer;
		WheelColliders[1].steerAngle = ai.newSteer;	
	}


}
