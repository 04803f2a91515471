/*
 * Clears ManagerGarage.garage and resets Time.timeScale to 1 in both Awake and Start, so the race
 * scene runs at normal speed whatever was set before.
 */
using UnityEngine;

public class ManagerRaceScene : MonoBehaviour {

		// Use this for initialization
		void Awake () {
				ManagerGarage.garage = false;
				Time.timeScale = 1;
		}

		void Start () {
				ManagerGarage.garage = false;
			Time.timeScale = 1;
	}
}
