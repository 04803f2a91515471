/*
 * Copies per-scene inspector flags into static fields in Awake, so other scripts can read the
 * current scene's settings, and sets the physics step for ghost races.
 */
using UnityEngine;

public class ManagerGarage : MonoBehaviour {

	public static bool garage = true;
	public static bool paintGarage = true;
	public static bool styleGarage = true;
	public bool paint;
	public bool style;
	public static bool reverce;
	public bool reverceRace;
	public bool garageOne;
	public static bool garageOneScene = true;
	public static bool everyRace;
	public bool everyRaceScene;
	public bool raceGhost;
	public static bool ghost;

		// Use this for initialization
	void Awake () {
		if (everyRaceScene) {
			everyRace = true;
		}else{
			everyRace = false;
		}
		garage = true;
		// The mapping is inverted: a scene with paint checked sets paintGarage to false. style
		// works the same way.
		if (paint) {
			paintGarage = false;
		}else{
			paintGarage = true;
		}

		if (style) {
			styleGarage = false;
		}else{
			styleGarage = true;
		}

		if (reverceRace) {
			reverce = true;
		}else{
			reverce = false;
		}
		if (garageOne) {
			garageOneScene = true;
		}else{
			garageOneScene = false;
		}

		if (raceGhost) {
			ghost = true;	
			// 0.01 seconds gives 100 physics steps per second, against about 45 at 0.022.
			Time.fixedDeltaTime = 0.01f;
		}else{
			ghost = false;
			Time.fixedDeltaTime = 0.022f;
		}


	}

	}
