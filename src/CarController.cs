using UnityEngine;
using System.Collections;

/// <summary>
/// The car's drivetrain: gear ratios, steering and nitro come from the car's SaveParametrs, the
/// suspension values go to the wheel colliders, and rpm and speed follow the wheels and the gear.
/// From the start signal the engine's torque goes through the gear to the wheels.
/// </summary>
public class CarController : MonoBehaviour {

	public string nameCar;
	public WheelCollider[] wheelCol;
	// 0 is the final drive, then the ratios of gears one up; eight entries give a seventh gear
	public float[] gears = { 4.5f, 3.3f, 2.3f, 1.7f, 1.35f, 1.15f, 1f };
	public int currentGear;
	public float powerRpm = 6000;
	public float idleRpm = 800;
	public float maxTorq = 420;
	public float engineTorq;
	public float rpm;
	public int redZ;
	public float speedRb;
	public float steerMaxx = 20;
	public float n2oPower = 20;
	public float n2oTime;
	// stock spring and damper of the wheels, scaled by the saved spring and damping
	public float spring = 35000;
	public float damper = 4500;

	SaveParametrs saves;
	Rigidbody rb;

	void Start () {
		rb = GetComponent<Rigidbody> ();
		saves = GetComponentInChildren<SaveParametrs> ();
		if (saves != null) {
			// The prefab's ratios are the car's stock gears.
			saves.topGear = gears [0];
			saves.one = gears [1];
			saves.two = gears [2];
			saves.three = gears [3];
			saves.fourt = gears [4];
			saves.five = gears [5];
			saves.six = gears [6];
			saves.seven = gears.Length == 8 ? gears [7] : 0;
			if (saves.topGear2 == 0) {
				SetDefaultGear ();
			} else {
				UpdateGear ();
			}
			steerMaxx = saves.steerWheel;
			n2oTime = saves.nosTime;
			StartCoroutine (WhellUpdate ());
		}
	}

	public void SetDefaultGear () {
		saves.topGear2 = saves.topGear;
		saves.one2 = saves.one;
		saves.two2 = saves.two;
		saves.three2 = saves.three;
		saves.fourt2 = saves.fourt;
		saves.five2 = saves.five;
		saves.six2 = saves.six;
		saves.seven2 = saves.seven;
		UpdateGear ();
	}

	public void UpdateGear () {
		float[] set = { saves.topGear2, saves.one2, saves.two2, saves.three2, saves.fourt2, saves.five2, saves.six2, saves.seven2 };
		for (int i = 0; i < gears.Length; i++) {
			gears [i] = set [i];
		}
	}

	public IEnumerator WhellUpdate () {
		yield return new WaitForFixedUpdate ();
		for (int i = 0; i < wheelCol.Length; i++) {
			JointSpring suspension = wheelCol [i].suspensionSpring;
			suspension.spring = spring * saves.spring;
			suspension.damper = damper * saves.damping;
			wheelCol [i].suspensionSpring = suspension;
		}
	}

	void Update () {
		if (rb != null) {
			speedRb = rb.velocity.magnitude * 3.6f;
		}
		// Gear 0 is neutral: the engine idles.
		float gear = currentGear > 0 && currentGear < gears.Length ? gears [0] * gears [currentGear] : 0;
		rpm = Mathf.Clamp (Mathf.Abs (wheelCol [0].rpm) * gear, idleRpm, 2 * powerRpm);
		// Past the red zone the engine is blown.
		if (rpm > powerRpm + 1500) {
			redZ = 1;
		}
		// The torque peaks at powerRpm; at the limit, twice powerRpm, there is none.
		engineTorq = rpm < 2 * powerRpm ? maxTorq * Mathf.Clamp (1 - Mathf.Abs (rpm - powerRpm) / (2 * powerRpm), 0, 1) : 0;
		float torque = 0;
		if (StartTelemetry.startRace) {
			torque = engineTorq * gear;
		}
		for (int i = 0; i < wheelCol.Length; i++) {
			wheelCol [i].motorTorque = torque;
		}
	}
}
