/*
 * Handles two garage tweaks for the current car, steering-wheel rotation and nitrous time, each
 * applied from a slider for 1 gold. GreatCar finds the Player-tagged car and caches its
 * SaveParametrs; until that succeeds saves is null, so the panel methods depend on GreatCar having
 * run. GoldUpdate refreshes the gold buttons and loads both sliders from saves at end of frame,
 * and every open or apply path calls it. Applying writes the slider into saves, calls
 * saves.Setting and SaveCar, then deducts the gold.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SettingCar : MonoBehaviour {

	public GameObject panelSettigRotationWheel;
	public GameObject buttonBackWheelRotation;

	public Text valueRotationWheel;

	public Slider sliderRotationWheel;

	public GameObject buttonGoldWheel;

	private GoldManager goldManager;

	public GameObject panelSetNitrous;
	public GameObject buttonGoldNitrous;

	public GameObject lockedPanel;
	public GameObject sliderPanel;

	public Slider nitrousSlider;

	private SaveParametrs saves;
	private SaveLoadMenu saveLoad;

	public GameObject panelOk;

	void Start(){
		goldManager = GetComponent<GoldManager>();
        
		ZPlayerPrefs.Initialize("YOUR_PREFS_PASSWORD", "YOUR_PREFS_SALT");

		GameObject script = GameObject.Find("ManagerVinils");
		saveLoad = script.GetComponent<SaveLoadMenu>();
	}

	public void GreatCar()
	{

		GameObject cars = GameObject.FindGameObjectWithTag("Player");
		
		// If no car is found, saves and the sliders are left untouched.
		if (cars != null)
		{
			saves = cars.GetComponentInChildren<SaveParametrs>();

			StartCoroutine (GoldUpdate());
		}
		
	}

	public void DeleteCar(){
	
	}

	public IEnumerator GoldUpdate(){
		yield return new WaitForEndOfFrame ();
		
		// Both gold buttons share one check and show only while Gold is 1 or more.
		if (ZPlayerPrefs.GetInt ("Gold") >= 1) {
			buttonGoldWheel.SetActive (true);
			buttonGoldNitrous.SetActive (true);
		} else {
			buttonGoldWheel.SetActive (false);
			buttonGoldNitrous.SetActive (false);
		}
		sliderRotationWheel.value = saves.steerWheel;
		nitrousSlider.value = saves.nosTime;
	}



	public void ButtonWheelRotation(){
		panelSettigRotationWheel.SetActive (true);
		buttonBackWheelRotation.SetActive (true);
		StartCoroutine (GoldUpdate());
		SoundGarage.PlayButtonClick();
	}
	public void ButtonBackWheel(){
		panelSettigRotationWheel.SetActive (false);
		buttonBackWheelRotation.SetActive (false);
		panelSetNitrous.SetActive (false);
		SoundGarage.PlayButtonClick();
	}
	
	public void ValueWheel(){
		// F0 rounds the label to a whole number, so 32.6 shows as 33.
		valueRotationWheel.text = sliderRotationWheel.value.ToString("F0");
	}
	public void ApplyRotationWheel(){
		saves.steerWheel = sliderRotationWheel.value;
		saves.Setting ();
		saveLoad.SaveCar ();
		// The balance is not checked here; GoldUpdate hides the gold buttons once it drops below
		// 1.
		ZPlayerPrefs.SetInt("Gold", ZPlayerPrefs.GetInt("Gold") - 1);
		GoldManager.UpdateGold();
		
		StartCoroutine (GoldUpdate());
		SoundGarage.PlayInstall();
		
		string eventName = "apply steer wheels";
		var eventParameters =  new System.Collections.Generic.Dictionary<string, object>();		
		eventParameters.Add("value steer wheels", sliderRotationWheel.value);
		UnityEngine.Analytics.Analytics.CustomEvent(eventName, eventParameters);
	}
	
	
	
	
	public void ButtonPanelNos(){
		panelSetNitrous.SetActive (true);
		buttonBackWheelRotation.SetActive (true);
		int n2o = 0;
		
		if (saves.n2o_1 == 1) {
			n2o = 1;
		}
		if (saves.n2o_2 == 1) {
			n2o = 2;
		}
		if (saves.n2o_3 == 1) {
			n2o = 3;
		}
		if (saves.n2o_4 == 1) {
			n2o = 4;
		}
		if (saves.n2o_5 == 1) {
			n2o = 5;
		}
		if (saves.n2o_6 == 1) {
			n2o = 6;
		}

		if (n2o >= 1) {
			sliderPanel.SetActive (true);
			lockedPanel.SetActive (false);
		} else {
			sliderPanel.SetActive (false);
			lockedPanel.SetActive (true);
		}
		StartCoroutine(GoldUpdate());
		SoundGarage.PlayButtonClick();
	}
	
	public void ApplyNitrous(){
		saves.nosTime = nitrousSlider.value;
		saves.Setting ();
		saveLoad.SaveCar();
		ZPlayerPrefs.SetInt("Gold", ZPlayerPrefs.GetInt("Gold") - 1);
		GoldManager.UpdateGold();
		
		StartCoroutine (GoldUpdate());
		SoundGarage.PlayInstall();
		
		string eventName = "apply power nitro";
		var eventParameters =  new System.Collections.Generic.Dictionary<string, object>();		
		eventParameters.Add("value nitro", nitrousSlider.value);
		UnityEngine.Analytics.Analytics.CustomEvent(eventName, eventParameters);
	}
	
	
	public void OkInstall(){
		panelOk.SetActive (true);
	}
	
	public void CloseOk(){
		panelOk.SetActive (false);
	}
}
