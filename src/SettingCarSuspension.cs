/*
 * Runs the garage suspension panel, whose spring and damping sliders unlock with suspension_4 and
 * are applied for 1 gold. GreatCar caches the Player-tagged car with its CarController and
 * SaveParametrs, and saves must be set before GoldUpdate or Apply run. Apply writes both sliders
 * into saves, persists them, deducts the gold and restarts the controller's WhellUpdate coroutine.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class SettingCarSuspension : MonoBehaviour {

	private CarController carController;
	private CarLvl carLvl;
	private GameObject cars;

	private GoldManager goldManager;

	public Slider dampingSlider;
	public Slider springSlider;

	public GameObject buttonGold;

	public GameObject panelSuspension;


	public GameObject buttonBack;
	
	public GameObject panelLockedDamping;
	public GameObject panelLockedSpring;

	public GameObject sliderDamping;
	public GameObject sliderSpring;

	private SaveParametrs saves;
	private SaveLoadMenu saveLoad;

	void Start(){

		ZPlayerPrefs.Initialize("YOUR_PREFS_PASSWORD", "YOUR_PREFS_SALT");

		goldManager = GetComponent<GoldManager>();

		GameObject script = GameObject.Find ("ManagerVinils");
		saveLoad = script.GetComponent<SaveLoadMenu>();
	}




	public void GreatCar()
	{
		cars = GameObject.FindGameObjectWithTag("Player");
		if (cars != null)
		{
			carController = cars.GetComponent<CarController>();
			carLvl = cars.GetComponent<CarLvl>();
			saves = cars.GetComponentInChildren <SaveParametrs>();

			StartCoroutine (GoldUpdate());
		}
		
	}
	
	public void DeleteCar(){
		// Destroys the car that GreatCar cached.
		Destroy (cars);
	}

	public IEnumerator GoldUpdate(){
		yield return new WaitForEndOfFrame ();

		// The gold button follows the balance alone, even while the sliders are locked.
		if (ZPlayerPrefs.GetInt ("Gold") >= 1) {
			buttonGold.SetActive (true);
		} else {
			buttonGold.SetActive (false);
		}
		// Sliders are reloaded from saves on every refresh, which discards slider moves that were
		// never applied.
		dampingSlider.value = saves.damping;
		springSlider.value = saves.spring;

		// Both sliders unlock only when suspension_4 equals 1; any other value shows the two
		// locked panels.
		if (saves.suspension_4 == 1) {
			panelLockedDamping.SetActive (false);
			panelLockedSpring.SetActive (false);
			
			sliderDamping.SetActive (true);
			sliderSpring.SetActive (true);
		} else {
			panelLockedDamping.SetActive (true);
			panelLockedSpring.SetActive (true);
			
			sliderDamping.SetActive (false);
			sliderSpring.SetActive (false);
		}


	}


	public void BackButton(){
		panelSuspension.SetActive (false);
		buttonBack.SetActive (false);
		SoundGarage.PlayButtonClick();
	}

	public void PanelActive(){
		panelSuspension.SetActive (true);
		buttonBack.SetActive (true);
		StartCoroutine (GoldUpdate());
		SoundGarage.PlayButtonClick();
	}

	public void Apply(){

		saves.spring = springSlider.value;
		saves.damping = dampingSlider.value;
		
		saves.Suspension ();
		saveLoad.SaveCar ();
		
		// The balance is not checked here; GoldUpdate hides buttonGold when Gold is below 1.
		ZPlayerPrefs.SetInt("Gold", ZPlayerPrefs.GetInt("Gold") - 1);
		GoldManager.UpdateGold();
		
		StartCoroutine (GoldUpdate());
		StartCoroutine (carController.WhellUpdate());
		SoundGarage.PlayInstall();
		
		UnityEngine.Analytics.Analytics.CustomEvent("apply setting suspension", new Dictionary<string, object>
		{
			
		});
	}
}
