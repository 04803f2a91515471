using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The hard race on the race screen: its button starts a race only while the car has repair bars.
/// </summary>
public class HardRaceManager : MonoBehaviour {

	public Button race;

	void Start () {
		UpdateKey ();
	}

	public void UpdateKey () {
		race.interactable = KeyCrash.CarOkRace ();
	}
}
