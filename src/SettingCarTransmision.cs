/*
 * Runs the garage gearbox panel: slider 0 holds a value that divides every gear's speed, and
 * sliders 1 to 7 hold per-gear ratios, each with its computed top speed in km/h or mph. The car is
 * found by the Player tag in Start through GreateCar, or again by OpenSettingCar. ValueGearUpdate
 * copies the saved values into sliders and labels, then ValueTopGear computes every speed, while
 * each per-gear method recomputes one gear when its slider moves. GoldUpdate unlocks sliders
 * according to installed gear upgrades, and Apply saves all eight values for 1 gold.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class SettingCarTransmision : MonoBehaviour {

	/// <summary>
	/// Index i of valueGear and speedGear belongs to slider i; speedGearOffGear is shifted by one,
	/// so gear 1 uses speedGearOffGear[0].
	/// </summary>
	public Text[] valueGear;
	public Text[] speedGear;
	public Text[] speedGearOffGear;
	
	public Slider[] sliderGear;

	private CarController carController;

	private GameObject cars;

	private GoldManager goldManager;

	public GameObject buttonGold;

	public GameObject buttonBack;
	public GameObject panelTransmission;
	/// <summary>
	/// sliderSetting and textInstal pair up by index 0 to 7: a slider shows while its upgrade is
	/// installed, and its textInstal shows while it is not.
	/// </summary>
	public GameObject[] sliderSetting;
	public GameObject[] textInstal;
	public Text[] systemValue;
	
	private SaveParametrs saves;
	private SaveLoadMenu saveLoad;

	void Start(){
		ZPlayerPrefs.Initialize("YOUR_PREFS_PASSWORD", "YOUR_PREFS_SALT");
		goldManager = GetComponent<GoldManager>();
		
		GameObject script = GameObject.Find ("ManagerVinils");
		saveLoad = script.GetComponent<SaveLoadMenu>();
		// If no Player-tagged object exists at Start, GreateCar does nothing, and OpenSettingCar
		// can find the car later.
		GreateCar ();
	}



	public void GreateCar()
	{
		cars = GameObject.FindGameObjectWithTag("Player");
		
		if (cars != null)
		{
			carController = cars.GetComponent<CarController>();
			saves = cars.GetComponentInChildren<SaveParametrs>();
			
			ValueGearUpdate();
			StartCoroutine (GoldUpdate());
			StartCoroutine (SystemValueMetric());
		}
	}

	public void OpenSettingCar(){

		cars = GameObject.FindGameObjectWithTag("Player");
		
		if (cars != null)
		{
			carController = cars.GetComponent<CarController>();

			GameObject save = GameObject.FindGameObjectWithTag("CarSave");
			// Unlike GreateCar, this takes saves from the CarSave-tagged object rather than from
			// the car's children.
			saves = save.GetComponent<SaveParametrs>();

			ValueGearUpdate();
			StartCoroutine (GoldUpdate());
			StartCoroutine (SystemValueMetric());
		}
		
	}
	
	public void DeleteCar(){
		Destroy (cars);
	}
	
	public IEnumerator GoldUpdate(){
		yield return new WaitForEndOfFrame ();
		
		// Each installed block below rewrites buttonGold, so it ends visible only when Gold is
		// above 0 and at least one of gear_2, gear_3 or gear_5 is 1; gear_6 never touches it.
		if (saves.gear_2 == 1) {
			sliderSetting[0].SetActive(true);
			textInstal[0].SetActive(false);
			
			if(ZPlayerPrefs.GetInt("Gold") > 0){
				buttonGold.SetActive(true);
			}else{
				buttonGold.SetActive(false);
			}
		}else{
			sliderSetting[0].SetActive(false);
			textInstal[0].SetActive(true);
			
			buttonGold.SetActive(false);
		}
		
		// gear_3 unlocks sliders 1 to 3 together, and gear_5 unlocks sliders 4 and 5.
		if (saves.gear_3 == 1) {
			sliderSetting[1].SetActive(true);
			sliderSetting[2].SetActive(true);
			sliderSetting[3].SetActive(true);
			textInstal[1].SetActive(false);
			textInstal[2].SetActive(false);
			textInstal[3].SetActive(false);
			if(ZPlayerPrefs.GetInt("Gold") > 0){
				buttonGold.SetActive(true);
			}else{
				buttonGold.SetActive(false);
			}
		}else{
			sliderSetting[1].SetActive(false);
			sliderSetting[2].SetActive(false);
			sliderSetting[3].SetActive(false);
			textInstal[1].SetActive(true);
			textInstal[2].SetActive(true);
			textInstal[3].SetActive(true);
		}
		
		if (saves.gear_5 == 1) {
			sliderSetting[4].SetActive(true);
			sliderSetting[5].SetActive(true);
			textInstal[4].SetActive(false);
			textInstal[5].SetActive(false);
			if(ZPlayerPrefs.GetInt("Gold") > 0){
				buttonGold.SetActive(true);
			}else{
				buttonGold.SetActive(false);
			}
		}else{
			sliderSetting[4].SetActive(false);
			sliderSetting[5].SetActive(false);
			textInstal[4].SetActive(true);
			textInstal[5].SetActive(true);
		}
		
		
		if (saves.gear_6 == 1) {
			sliderSetting[6].SetActive(true);
			// Slider 7 applies only to a controller with exactly 8 gears; otherwise it stays
			// hidden.
			if(carController.gears.Length == 8){
				sliderSetting[7].SetActive(true);
			}else{
				sliderSetting[7].SetActive(false);
			}
			textInstal[6].SetActive(false);
			textInstal[7].SetActive(false);
		}else{
			sliderSetting[6].SetActive(false);
			sliderSetting[7].SetActive(false);
			textInstal[6].SetActive(true);
			// With fewer than 8 gears, textInstal[7] stays hidden as well, so nothing is shown for
			// the eighth slot.
			if(carController.gears.Length == 8){
				textInstal[7].SetActive(true);
			}else{
				textInstal[7].SetActive(false);
			}
		}
	}
	
	
	public void ValueGearUpdate(){
		// Labels are formatted from saves rather than from the sliders, so they show the stored
		// value even if a slider's range clamps it.
		sliderGear[0].value = saves.topGear2;
		sliderGear[1].value = saves.one2;
		sliderGear[2].value = saves.two2;
		sliderGear[3].value = saves.three2;
		sliderGear[4].value = saves.fourt2;
		sliderGear[5].value = saves.five2;
		sliderGear[6].value = saves.six2;
		sliderGear[7].value = saves.seven2;
		
		valueGear [0].text = saves.topGear2.ToString ("F2");
		valueGear [1].text = saves.one2.ToString ("F2");
		valueGear [2].text = saves.two2.ToString ("F2");
		valueGear [3].text = saves.three2.ToString ("F2");
		valueGear [4].text = saves.fourt2.ToString ("F2");
		valueGear [5].text = saves.five2.ToString ("F2");
		valueGear [6].text = saves.six2.ToString ("F2");
		valueGear [7].text = saves.seven2.ToString ("F2");
		
		// ValueTopGear rewrites valueGear[0] from slider 0 and recomputes every speed from the
		// sliders.
		ValueTopGear ();
	}
	
	public void DefaultGears(){
		// Resets through the controller, reloads sliders and labels from saves, then persists with
		// SaveCar; no gold is charged.
		carController.SetDefaultGear ();
		ValueGearUpdate ();
		saveLoad.SaveCar ();
		SoundGarage.PlayInstall();
	}
	
	public void ValueTopGear(){
		
		valueGear [0].text = sliderGear [0].value.ToString ("F2");
		
		
		// Wheel circumference is 2π times the first wheel collider's radius.
		float metr = 6.2831855f * carController.wheelCol[0].radius;
		// Wheel revolutions per minute are powerRpm divided by slider 0 and then by this gear's
		// ratio.
		float nextr = carController.powerRpm / sliderGear [0].value / sliderGear [1].value;
		// Revolutions per minute ÷ 60 × circumference gives distance per second, and × 3600 / 1000
		// turns metres per second into km/h. Example: powerRpm 6000, slider 0 at 4, gear 1 at 3
		// and radius 0.3 give 500 rpm, then 8.33 rev/s × 1.885 m = 15.7 m/s, about 56.5 km/h,
		// shown as 57.
		float speed = ((nextr / 60) * metr) * 3600 / 1000;
		
		float nextr2 = carController.powerRpm / sliderGear [0].value / sliderGear [2].value;
		float speed2 =  ((nextr2 / 60) * metr) * 3600 / 1000;
		
		float nextr3 = carController.powerRpm / sliderGear [0].value / sliderGear [3].value;
		float speed3 =  ((nextr3 / 60) * metr) * 3600 / 1000;
		
		float nextr4 = carController.powerRpm / sliderGear [0].value / sliderGear [4].value;
		float speed4 =  ((nextr4 / 60) * metr) * 3600 / 1000;
		
		float nextr5 = carController.powerRpm / sliderGear [0].value / sliderGear [5].value;
		float speed5 =  ((nextr5 / 60) * metr) * 3600 / 1000;
		
		float nextr6 = carController.powerRpm / sliderGear [0].value / sliderGear [6].value;
		float speed6 =  ((nextr6 / 60) * metr) * 3600 / 1000;
		
		float nextr7 = carController.powerRpm / sliderGear [0].value / sliderGear [7].value;
		float speed7 =  ((nextr7 / 60) * metr) * 3600 / 1000;
		
		// UnitSystemValue 0 keeps km/h; any other value multiplies by 0.62 for miles per hour, so
		// 56.5 becomes 35.
		if (PlayerPrefs.GetInt ("UnitSystemValue") == 0) {
			// Each result goes to both label sets: speedGear at the gear's index and
			// speedGearOffGear one index lower. speedGear[0] is never written.
			speedGear [1].text = speed.ToString ("F0");
			speedGearOffGear [0].text = speed.ToString ("F0");
			
			speedGear [2].text = speed2.ToString ("F0");
			speedGearOffGear [1].text = speed2.ToString ("F0");
			
			speedGear [3].text = speed3.ToString ("F0");
			speedGearOffGear [2].text = speed3.ToString ("F0");
			
			speedGear [4].text = speed4.ToString ("F0");
			speedGearOffGear [3].text = speed4.ToString ("F0");
			
			speedGear [5].text = speed5.ToString ("F0");
			speedGearOffGear [4].text = speed5.ToString ("F0");
			
			speedGear [6].text = speed6.ToString ("F0");
			speedGearOffGear [5].text = speed6.ToString ("F0");
			
			speedGear [7].text = speed7.ToString ("F0");
			speedGearOffGear [6].text = speed7.ToString ("F0");
		} else {
			speedGear [1].text = (speed * 0.62f).ToString ("F0");
			speedGearOffGear [0].text = (speed * 0.62f).ToString ("F0");
			
			speedGear [2].text = (speed2 * 0.62f).ToString ("F0");
			speedGearOffGear [1].text = (speed2 * 0.62f).ToString ("F0");
			
			speedGear [3].text = (speed3 * 0.62f).ToString ("F0");
			speedGearOffGear [2].text = (speed3 * 0.62f).ToString ("F0");
			
			speedGear [4].text = (speed4 * 0.62f).ToString ("F0");
			speedGearOffGear [3].text = (speed4 * 0.62f).ToString ("F0");
			
			speedGear [5].text = (speed5 * 0.62f).ToString ("F0");
			speedGearOffGear [4].text = (speed5 * 0.62f).ToString ("F0");
			
			speedGear [6].text = (speed6 * 0.62f).ToString ("F0");
			speedGearOffGear [5].text = (speed6 * 0.62f).ToString ("F0");
			
			speedGear [7].text = (speed7 * 0.62f).ToString ("F0");
			speedGearOffGear [6].text = (speed7 * 0.62f).ToString ("F0");
		}
	}
	
	public void OneGear(){
		// OneGear through SevenGear repeat ValueTopGear's formula for a single gear and update
		// only speedGear, not speedGearOffGear.
		valueGear [1].text = sliderGear [1].value.ToString ("F2");
		float metr = 6.2831855f * carController.wheelCol[0].radius;
		float nextr = carController.powerRpm / sliderGear [0].value / sliderGear [1].value;
		float speed = ((nextr / 60) * metr) * 3600 / 1000;
		
		if (PlayerPrefs.GetInt ("UnitSystemValue") == 0) {
			speedGear [1].text = speed.ToString ("F0");
		} else {
			speedGear [1].text = (speed * 0.62f).ToString ("F0");
		}
	}
	
	public void TwoGear(){
		valueGear [2].text = sliderGear [2].value.ToString ("F2");
		float metr = 6.2831855f * carController.wheelCol[0].radius;
		float nextr = carController.powerRpm / sliderGear [0].value / sliderGear [2].value;
		float speed = ((nextr / 60) * metr) * 3600 / 1000;
		
		if (PlayerPrefs.GetInt ("UnitSystemValue") == 0) {
			speedGear [2].text = speed.ToString ("F0");
		} else {
			speedGear [2].text = (speed * 0.62f).ToString ("F0");
		}
	}
	
	public void ThreeGear(){
		valueGear[3].text = sliderGear [3].value.ToString ("F2");
		float metr = 6.2831855f * carController.wheelCol[0].radius;
		float nextr = carController.powerRpm / sliderGear [0].value / sliderGear [3].value;
		float speed = ((nextr / 60) * metr) * 3600 / 1000;
		
		if (PlayerPrefs.GetInt ("UnitSystemValue") == 0) {
			speedGear [3].text = speed.ToString ("F0");
		} else {
			speedGear [3].text = (speed * 0.62f).ToString ("F0");
		}
	}
	
	public void FourGear(){
		valueGear[4].text = sliderGear [4].value.ToString ("F2");
		float metr = 6.2831855f * carController.wheelCol[0].radius;
		float nextr = carController.powerRpm / sliderGear [0].value / sliderGear [4].value;
		float speed = ((nextr / 60) * metr) * 3600 / 1000;
		
		if (PlayerPrefs.GetInt ("UnitSystemValue") == 0) {
			speedGear [4].text = speed.ToString ("F0");
		} else {
			speedGear [4].text = (speed * 0.62f).ToString ("F0");
		}
	}
	
	public void FiveGear(){
		valueGear[5].text = sliderGear [5].value.ToString ("F2");
		float metr = 6.2831855f * carController.wheelCol[0].radius;
		float nextr = carController.powerRpm / sliderGear [0].value / sliderGear [5].value;
		float speed = ((nextr / 60) * metr) * 3600 / 1000;
		
		if (PlayerPrefs.GetInt ("UnitSystemValue") == 0) {
			speedGear [5].text = speed.ToString ("F0");
		} else {
			speedGear [5].text = (speed * 0.62f).ToString ("F0");
		}
	}
	
	public void SixGear(){
		valueGear[6].text = sliderGear [6].value.ToString ("F2");
		float metr = 6.2831855f * carController.wheelCol[0].radius;
		float nextr = carController.powerRpm / sliderGear [0].value / sliderGear [6].value;
		float speed = ((nextr / 60) * metr) * 3600 / 1000;
		
		if (PlayerPrefs.GetInt ("UnitSystemValue") == 0) {
			speedGear [6].text = speed.ToString ("F0");
		} else {
			speedGear [6].text = (speed * 0.62f).ToString ("F0");
		}
	}
	
	public void SevenGear(){
		valueGear[7].text = sliderGear [7].value.ToString ("F2");
		float metr = 6.2831855f * carController.wheelCol[0].radius;
		float nextr = carController.powerRpm / sliderGear [0].value / sliderGear [7].value;
		float speed = ((nextr / 60) * metr) * 3600 / 1000;
		
		if (PlayerPrefs.GetInt ("UnitSystemValue") == 0) {
			speedGear [7].text = speed.ToString ("F0");
		} else {
			speedGear [7].text = (speed * 0.62f).ToString ("F0");
		}
	}


	
	public void Apply(){
		// Gold is deducted before anything is stored, with no balance check here; GoldUpdate hides
		// buttonGold when Gold is 0.
		ZPlayerPrefs.SetInt("Gold", ZPlayerPrefs.GetInt("Gold") - 1);
		// All eight slider values are copied, including those whose sliderSetting is hidden.
		saves.topGear2 = sliderGear [0].value;
		saves.one2 = sliderGear [1].value;
		saves.two2 = sliderGear [2].value;
		saves.three2 = sliderGear [3].value;
		saves.fourt2 = sliderGear [4].value;
		saves.five2 = sliderGear [5].value;
		saves.six2 = sliderGear [6].value;
		saves.seven2 = sliderGear [7].value;
		GoldManager.UpdateGold ();
		
		StartCoroutine (GoldUpdate ());
		
		// Reloading from the just-written saves brings the labels and speeds in line with the
		// applied values.
		ValueGearUpdate ();
		
		// UpdateGear runs once saves holds the new values, and SaveCar persists them last.
		carController.UpdateGear ();
		saveLoad.SaveCar ();
		SoundGarage.PlayInstall();
		UnityEngine.Analytics.Analytics.CustomEvent("apply setting transmission", new Dictionary<string, object>
		{
		});
	}
	
	public void PanelActive(){
		// Opening the panel reloads the sliders from saves, so unapplied changes from an earlier
		// visit are dropped.
		panelTransmission.SetActive (true);
		buttonBack.SetActive (true);
		StartCoroutine (GoldUpdate());
		ValueGearUpdate ();
		SoundGarage.PlayButtonClick();
	}

	public void BackButton(){
		panelTransmission.SetActive (false);
		buttonBack.SetActive (false);
		SoundGarage.PlayButtonClick();
	}

	public IEnumerator SystemValueMetric(){
		yield return new WaitForEndOfFrame ();
		
		for(int i = 0;i < systemValue.Length;i++){
			// The same UnitSystemValue key that ValueTopGear uses picks the suffix: 0 gives km/h,
			// and any other value gives m/h.
			if(PlayerPrefs.GetInt("UnitSystemValue") == 0){
				systemValue[i].text = "km/h";
			}else{
				systemValue[i].text = "m/h";
			}
		}
		
	}
}
