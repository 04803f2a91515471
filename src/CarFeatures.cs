using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// The garage's figures of the player's car: top speed in km/h or mph (UnitSystemValue), engine
/// torque and the car's rating.
/// </summary>
public class CarFeatures : MonoBehaviour {

	public Text speed;
	public Text unit;
	public Text torque;
	public Text rating;

	// Waits for the car and its parts to be spawned.
	IEnumerator Start () {
		yield return new WaitForSeconds (1);
		yield return StartCoroutine (TextFeaturesUpload ());
	}

	// Started after an install, when the car's levels have just changed.
	public IEnumerator NextFrame () {
		yield return new WaitForEndOfFrame ();
		yield return StartCoroutine (TextFeaturesUpload ());
	}

	public IEnumerator TextFeaturesUpload () {
		GameObject car = GameObject.FindGameObjectWithTag ("Player");
		if (car != null) {
			CarController controller = car.GetComponent<CarController> ();
			CarLvl lvl = car.GetComponent<CarLvl> ();
			// Top speed in the last gear at the engine's power rpm, as on the transmission screen.
			float metr = 6.2831855f * controller.wheelCol [0].radius;
			float top = controller.powerRpm / controller.gears [0] / controller.gears [controller.gears.Length - 1] / 60 * metr * 3.6f;
			if (PlayerPrefs.GetInt ("UnitSystemValue") == 0) {
				speed.text = top.ToString ("F0");
				unit.text = "km/h";
			} else {
				speed.text = (top * 0.62f).ToString ("F0");
				unit.text = "m/h";
			}
			torque.text = controller.maxTorq.ToString ("F0");
			rating.text = (lvl.engineRP + lvl.tunEngineRp + lvl.turboRp + lvl.nitroRp + lvl.tiresRp
				+ lvl.massRp + lvl.suspensionRp + lvl.gearRp + lvl.coolingRp).ToString ();
		}
		yield break;
	}
}
