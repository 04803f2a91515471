using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The decal screen's side chooser (left, right, roof), colour panel, back and install buttons.
/// Each decal hangs its QuitScene on back/back2 and its Save on buttonInstallVinil
/// (VinilsPosition._start); the handlers here pass the click on to them.
/// </summary>
public class ButtonVilnilManager : MonoBehaviour {

	// 0 left, 1 right, 2 roof: where the next decal goes and how a drag moves the selected one.
	public static int instanceVinil;
	// True while a side is being edited: only then does the selected decal follow the fingers.
	public static bool view;

	public GameObject back, back2, buttonInstallVinil;

	private ManagerVinils managerVinils;

	void Start () {
		managerVinils = GetComponent<ManagerVinils> ();
	}

	public void LeftSide () {
		Side (0);
	}

	public void RightSide () {
		Side (1);
	}

	public void RoofSide () {
		Side (2);
	}

	void Side (int side) {
		instanceVinil = side;
		view = true;
		SoundGarage.PlayButtonClick ();
	}

	/// <summary>
	/// Opens or closes the colour picker; while it is open the selected decal takes its colour.
	/// </summary>
	public void PanelColor () {
		bool open = !managerVinils.panelColor.activeSelf;
		managerVinils.panelColor.SetActive (open);
		VinilsPosition.vinilColor = !open;
		SoundGarage.PlayButtonClick ();
	}

	/// <summary>
	/// Leaves the decal screen; decals not paid for are thrown away, and the garage is loaded anew
	/// with the paid decals as saved and the price at 0.
	/// </summary>
	public void Back () {
		Leave (back);
	}

	/// <summary>
	/// The "leave without paying" prompt's yes.
	/// </summary>
	public void BackPanel () {
		Leave (back2);
	}

	void Leave (GameObject button) {
		view = false;
		managerVinils.butBackOpenPanel.SetActive (false);
		button.GetComponent<Button> ().onClick.Invoke ();
		Application.LoadLevelAsync ("LoadMenu");
		SoundGarage.PlayButtonClick ();
	}

	/// <summary>
	/// Pays the decal work in gold and keeps the decals with the car; with too little gold the
	/// buy-gold button shows instead.
	/// </summary>
	public void InstallVinil () {
		int goldPlayer = ZPlayerPrefs.GetInt ("Gold");
		if (goldPlayer < managerVinils.gold) {
			managerVinils.GoldBuy ();
			managerVinils.textNotMoney.SetActive (true);
			return;
		}
		ZPlayerPrefs.SetInt ("Gold", goldPlayer - managerVinils.gold);
		GoldManager.UpdateGold ();
		buttonInstallVinil.GetComponent<Button> ().onClick.Invoke ();
		GetComponent<SaveLoadMenu> ().SaveVinils ();
		managerVinils.gold = 0;
		managerVinils.goldInstal.text = "0";
		managerVinils.textNotMoney.SetActive (false);
		managerVinils.butBackOpenPanel.SetActive (false);
		SoundGarage.PlayInstall ();
	}
}
