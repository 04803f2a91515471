using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Keeps the player's car: SaveCar stores the SaveParametrs of the object tagged CarSave for the
/// current slot, and Awake puts the stored values back before that car is spawned in its Start.
/// On the first start the player's first car stands in slot 1, its repair bars full.
/// It also keeps the paid decals (SaveVinils) and puts them back on the car (Start).
/// </summary>
public class SaveLoadMenu : MonoBehaviour {

	void Awake () {
		if (PlayerPrefs.GetInt ("CurrentSlot") == 0) {
			PlayerPrefs.SetInt ("CurrentSlot", 1);
			KeyCrash.FullKeyCrash (1);
		}
		GameObject save = GameObject.FindGameObjectWithTag ("CarSave");
		string json = PlayerPrefs.GetString (Key ("SaveCar_"));
		if (save != null && json != "") {
			JsonUtility.FromJsonOverwrite (json, save.GetComponent<SaveParametrs> ());
		}
	}

	public void SaveCar () {
		GameObject save = GameObject.FindGameObjectWithTag ("CarSave");
		PlayerPrefs.SetString (Key ("SaveCar_"), JsonUtility.ToJson (save.GetComponent<SaveParametrs> ()));
		PlayerPrefs.Save ();
	}

	// One paid decal: its list button's prefab name, its turn on the car and its VinilsPosition values.
	[System.Serializable]
	public class Vinil {
		public string button;
		public int side;
		public Vector3 turn;
		public string values;
	}

	void Start () {
		StartCoroutine (LoadVinils ());
	}

	/// <summary>
	/// Keeps every paid decal on the car (found through its list button), one line each.
	/// </summary>
	public void SaveVinils () {
		ManagerVinils manager = GetComponent<ManagerVinils> ();
		List<ButtonSelect> buttons = new List<ButtonSelect> ();
		buttons.AddRange (manager.leftPanel.GetComponentsInChildren<ButtonSelect> ());
		buttons.AddRange (manager.rightPanel.GetComponentsInChildren<ButtonSelect> ());
		buttons.AddRange (manager.topPanel.GetComponentsInChildren<ButtonSelect> ());
		string lines = "";
		foreach (VinilsPosition vinil in GameObject.FindGameObjectWithTag ("Player").GetComponentsInChildren<VinilsPosition> ()) {
			ButtonSelect button = buttons.Find (b => b.currentNumber == vinil.vinilNumber);
			if (vinil.save_vinil && button != null) {
				Vinil saved = new Vinil ();
				saved.button = button.name.Replace ("(Clone)", "");
				saved.side = vinil.startPos;
				saved.turn = vinil.transform.localEulerAngles;
				vinil.positionX = vinil.transform.localPosition.x;
				vinil.positionY = vinil.transform.localPosition.y;
				vinil.positionZ = vinil.transform.localPosition.z;
				saved.values = JsonUtility.ToJson (vinil);
				lines += JsonUtility.ToJson (saved) + "\n";
			}
		}
		PlayerPrefs.SetString (Key ("SaveVinils_"), lines);
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Puts the paid decals back on the car once SaveParametrs has spawned it (a frame later), with
	/// their list buttons on the decal screen. Button "flame_3" goes with decal flame/Flame_3 or
	/// flame/Roof/Flame_roof_3; "color" decals are in color_image.
	/// </summary>
	IEnumerator LoadVinils () {
		yield return null;
		GameObject car = GameObject.FindGameObjectWithTag ("Player");
		ManagerVinils manager = GetComponent<ManagerVinils> ();
		foreach (string line in PlayerPrefs.GetString (Key ("SaveVinils_")).Split ('\n')) {
			if (line == "") {
				continue;
			}
			Vinil saved = new Vinil ();
			JsonUtility.FromJsonOverwrite (line, saved);
			int cut = saved.button.LastIndexOf ('_');
			string kind = saved.button.Substring (0, cut);
			string folder = kind == "color" ? "color_image" : kind;
			string prefab = char.ToUpper (kind [0]) + kind.Substring (1);
			string path = saved.side == 2 ? folder + "/Roof/" + prefab + "_roof" : folder + "/" + prefab;
			GameObject decal = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/" + path + saved.button.Substring (cut), typeof (GameObject))) as GameObject;
			VinilsPosition vinil = decal.GetComponent<VinilsPosition> ();
			JsonUtility.FromJsonOverwrite (saved.values, vinil);
			decal.transform.parent = car.transform;
			decal.transform.localPosition = new Vector3 (vinil.positionX, vinil.positionY, vinil.positionZ);
			decal.transform.localEulerAngles = saved.turn;
			if (manager != null) {
				GameObject button = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/" + folder + "/" + saved.button, typeof (GameObject))) as GameObject;
				button.GetComponent<ButtonSelect> ().currentNumber = vinil.vinilNumber;
				button.GetComponent<ButtonSelect> ().parentNumber = saved.side + 1;
			}
		}
	}

	// What is kept for the current slot.
	string Key (string what) {
		return what + PlayerPrefs.GetInt ("CurrentSlot");
	}
}
