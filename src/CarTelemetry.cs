using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// The car's race readings. Every car clears the start signal when it wakes; _Start counts the
/// player's start down (3, 2, 1 on the race panel's timeStart) and gives the signal. From then on
/// the race time runs, and the panel shows the time, speed and gear.
/// </summary>
public class CarTelemetry : MonoBehaviour {

	private CarController carController;
	private PanelRaceBut panel;
	private float time;

	void Awake () {
		StartTelemetry.startRace = false;
	}

	public void _Start () {
		carController = GetComponent<CarController> ();
		GameObject race = GameObject.Find ("PanelRace");
		if (race != null) {
			panel = race.GetComponent<PanelRaceBut> ();
		}
		StartCoroutine (Countdown ());
	}

	IEnumerator Countdown () {
		for (int i = 3; i > 0; i--) {
			if (panel != null) {
				panel.timeStart.text = i.ToString ();
			}
			yield return new WaitForSeconds (1);
		}
		StartTelemetry.startRace = true;
		if (panel != null) {
			panel.timeStart.text = "";
		}
	}

	void Update () {
		if (StartTelemetry.startRace && panel != null) {
			time += Time.deltaTime;
			panel.time.text = time.ToString ("F0");
			panel.speed.text = carController.speedRb.ToString ("F0");
			panel.gear.text = carController.currentGear.ToString ();
		}
	}
}
