using UnityEngine;

/// <summary>
/// Keeps the player's car: SaveCar stores the SaveParametrs of the object tagged CarSave for the
/// current slot, and Awake puts the stored values back before that car is spawned in its Start.
/// </summary>
public class SaveLoadMenu : MonoBehaviour {

	void Awake () {
		GameObject save = GameObject.FindGameObjectWithTag ("CarSave");
		string json = PlayerPrefs.GetString (Key ());
		if (save != null && json != "") {
			JsonUtility.FromJsonOverwrite (json, save.GetComponent<SaveParametrs> ());
		}
	}

	public void SaveCar () {
		GameObject save = GameObject.FindGameObjectWithTag ("CarSave");
		PlayerPrefs.SetString (Key (), JsonUtility.ToJson (save.GetComponent<SaveParametrs> ()));
		PlayerPrefs.Save ();
	}

	string Key () {
		return "SaveCar_" + PlayerPrefs.GetInt ("CurrentSlot");
	}
}
