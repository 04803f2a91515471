using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The story race on the race screen: its button starts a race only while the car has repair bars.
/// </summary>
public class StoryRace : MonoBehaviour {

	public static StoryRace instance;
	public Button race;

	void Awake () {
		instance = this;
	}

	void Start () {
		UpdateKey ();
	}

	public void UpdateKey () {
		race.interactable = KeyCrash.CarOkRace ();
	}
}
