using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The free race's map buttons: a map starts only while the car has repair bars. PanelBlack
/// covers the screen while the race loads.
/// </summary>
public class MyRaceButton : MonoBehaviour {

	public Button[] maps;
	public GameObject black;

	void Start () {
		UpdateCrash ();
	}

	public void PanelBlack () {
		black.SetActive (true);
	}

	public void UpdateCrash () {
		for (int i = 0; i < maps.Length; i++) {
			maps [i].interactable = KeyCrash.CarOkRace ();
		}
	}
}
