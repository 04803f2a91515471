using UnityEngine;

/// <summary>
/// The car's controls. The road has four lanes 3.5 apart, 1 to 4 from left to right: x is the lane
/// the car keeps to, RoadN moves it to lane N, and the front wheels turn toward a point of that lane
/// 10 ahead, at most maxSteer (and the car's steerMaxx) degrees. GearUp shifts up a gear; gearUp2
/// stays 1 from that shift until the rpm falls under powerRpm. n2o_2 and n2o_2Buster are false
/// while a nitro burns, timeN2o spreads its push. spawn is 1 when the car stands on a new start:
/// the lanes are then measured from there, the car being in lane x. Nos is the race panel's nitro
/// button: with nitrous on the car, from the start signal, the nitro burns the car's n2oTime down,
/// pushing it as AiEnemy's nitro does, once a race; the panel's barNos shows what is left.
/// </summary>
public class ControlCar : MonoBehaviour {

	public bool ai;
	public int x = 2;
	public float maxSteer = 30;
	public int gearUp2;
	public bool n2o_2 = true;
	public bool n2o_2Buster = true;
	public float timeN2o = 3;
	public int spawn = 1;
	private CarController carController;
	private SaveParametrs saves;
	private PanelRaceBut panel;
	private bool nos;
	private Vector3 lane1;
	private Vector3 road;
	private Vector3 side;

	void Start () {
		carController = GetComponent<CarController> ();
		saves = GetComponentInChildren<SaveParametrs> ();
		GameObject race = GameObject.Find ("PanelRace");
		if (race != null) {
			panel = race.GetComponent<PanelRaceBut> ();
		}
	}

	void Update () {
		if (spawn == 1) {
			road = transform.forward;
			side = transform.right;
			lane1 = transform.position - side * ((x - 1) * 3.5f);
			spawn = 0;
		}
		Vector3 d = transform.position - lane1;
		float along = d.x * road.x + d.y * road.y + d.z * road.z;
		Vector3 target = transform.InverseTransformPoint (lane1 + side * ((x - 1) * 3.5f) + road * (along + 10));
		float limit = maxSteer < carController.steerMaxx ? maxSteer : carController.steerMaxx;
		carController.wheelCol [0].steerAngle = Mathf.Clamp (target.x * 6, -limit, limit);
		carController.wheelCol [1].steerAngle = carController.wheelCol [0].steerAngle;
		if (carController.rpm < carController.powerRpm) {
			gearUp2 = 0;
		}
		if (nos) {
			carController.n2oTime -= Time.deltaTime;
			if (carController.n2oTime >= 0) {
				GetComponent<Rigidbody> ().AddForce (transform.forward * (carController.n2oPower / timeN2o) * (Time.deltaTime / Time.fixedDeltaTime), ForceMode.Acceleration);
				n2o_2 = false;
			} else {
				GetComponent<SoundCar> ().nosSound = false;
				n2o_2 = true;
				nos = false;
			}
			if (panel != null) {
				panel.barNos.fillAmount = carController.n2oTime / saves.nosTime;
			}
		}
	}

	public void Nos () {
		if (saves != null && saves.n2o_2 == 1 && StartTelemetry.startRace && carController.n2oTime > 0) {
			nos = true;
		}
	}

	public void Road1 () {
		x = 1;
	}

	public void Road2 () {
		x = 2;
	}

	public void Road3 () {
		x = 3;
	}

	public void Road4 () {
		x = 4;
	}

	public void GearUp () {
		if (carController.currentGear < carController.gears.Length - 1) {
			carController.currentGear++;
			gearUp2 = 1;
		}
	}
}
