/*
 * Runs a garage panel for seven cooling parts of the car tagged Player. GreatCar caches that car's
 * CarLvl, RPcar and SaveParametrs, and NextFrame then fills prices and reputation requirements for
 * parts 1 to 6, locks parts above the player's ReputationPoints, marks fitted ones and totals
 * their prices in moneySale. A ButtonN press stores the chosen part and its price in instalDetal
 * and moneyDetal; Instal or InstalFree then sets the save flag, applies the level change, saves
 * and redraws, and only Instal deducts Money. The seventh part is bought with 50 Gold through
 * ButtonPrototype and GoldBuy. GreatCar must run before the other methods, which use its cached
 * components.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class CoolingManager : MonoBehaviour {

		/// <summary>
		/// need[i] shows part i+1 as locked by reputation and instaled[i] as fitted; indices 0 to 5
		/// match parts 1 to 6.
		/// </summary>
		public GameObject[] need;
		public GameObject[] instaled;
		/// <summary>
		/// Values 1 to 6 select parts 1 to 6 and 7 the prototype part; for any other value Instal
		/// fits nothing but still saves and deducts moneyDetal.
		/// </summary>
		int instalDetal;
		/// <summary>
		/// Price of the selected part, taken on the button press; Instal subtracts it, so it must
		/// come from the same press as instalDetal.
		/// </summary>
		int moneyDetal;
		/// <summary>
		/// Indices 0 to 5 belong to parts 1 to 6 and index 6 to the prototype part, so at least
		/// seven entries are needed.
		/// </summary>
		public Button[] button;
		CarFeatures features;
		MoneyManager moneyMan;
		public GameObject panelFeatures;
		/// <summary>
		/// One description per part; ButtonPrototype uses index 6, so seven entries are needed.
		/// </summary>
		public GameObject[] textEngine;
		public GameObject notMoney;
		public GameObject instalButton;
		public GameObject instalPrototype;
		public GameObject prototype;
		public GameObject inst6;
		public Text[] priceText;
		public Text[] rpText;
		int indexsPrice;
		CarLvl lvlCar;		
		RPcar rpCar;
		GameObject cars;
		SaveParametrs saves;
		SaveLoadMenu saveLoad;
		/// <summary>
		/// Sum of the prices of the fitted parts 1 to 6, rebuilt by NextFrame; the prototype part
		/// never adds to it.
		/// </summary>
		public int moneySale;
		/// <summary>
		/// Tutorial pointers shown on the first unlocked visit to part 1 and hidden by Back.
		/// </summary>
		public GameObject[] handle;

		void Start () {
			// Needs objects named ManagerScene and ManagerVinils carrying these components; if one
			// is missing, this method throws.
			GameObject manag = GameObject.Find("ManagerScene");
			features = manag.GetComponent<CarFeatures> ();
			moneyMan = manag.GetComponent<MoneyManager> ();
            ZPlayerPrefs.Initialize("PLACEHOLDER_PREFS_KEY", "PLACEHOLDER_PREFS_SALT");
			GameObject manag1 = GameObject.Find("ManagerVinils");
			saveLoad = manag1.GetComponent<SaveLoadMenu> ();


		}

		// Обновление дстоинст
		public void GreatCar()
		{
			// The components are looked up only here and reused everywhere else. With no Player
			// the coroutine is skipped and the old references stay.
			cars = GameObject.FindGameObjectWithTag("Player");
			if (cars != null) {
				lvlCar = cars.GetComponent<CarLvl> ();
				rpCar = cars.GetComponent<RPcar> ();
				saves = cars.GetComponentInChildren<SaveParametrs>();
                moneySale = 0;
                StartCoroutine(NextFrame());
			}
			// Resetting to 0 means Instal fits nothing and takes no Money until a part button is
			// pressed.
			instalDetal = 0;
			moneyDetal = 0;
		}

		public void DeleteCar()
		{
			Destroy (cars);
		}

		public IEnumerator NextFrame()
		{
			// Reading waits until the end of the current frame, after this frame's updates of
			// other scripts have run.
			yield return new WaitForEndOfFrame();
			// Summed anew on each refresh, also the one after an install.
			moneySale = 0;
			// Indices 0 to 5 must exist in priceCooling, coolingRp, priceText and rpText.
			priceText[0].text = rpCar.priceCooling[0].ToString ();
			priceText[1].text = rpCar.priceCooling[1].ToString ();
			priceText[2].text = rpCar.priceCooling[2].ToString ();
			priceText[3].text = rpCar.priceCooling[3].ToString ();
			priceText[4].text = rpCar.priceCooling[4].ToString ();
			priceText[5].text = rpCar.priceCooling[5].ToString ();

			// The int is joined to the string, so a requirement of 300 shows as 300 rp.
			rpText[0].text = rpCar.coolingRp[0] + " rp".ToString ();
			rpText[1].text = rpCar.coolingRp[1] + " rp".ToString ();
			rpText[2].text = rpCar.coolingRp[2] + " rp".ToString ();
			rpText[3].text = rpCar.coolingRp[3] + " rp".ToString ();
			rpText[4].text = rpCar.coolingRp[4] + " rp".ToString ();
			rpText[5].text = rpCar.coolingRp[5] + " rp".ToString ();

			// Strict comparison: with 300 ReputationPoints, a part needing 300 stays locked.
			if (ZPlayerPrefs.GetFloat ("ReputationPoints") > rpCar.coolingRp [0]) {
				
				if (saves.cooling_1 == 1) {
					instaled [0].SetActive (true);
					button [0].interactable = false;
					// The price of each installed part is added here.
					moneySale += rpCar.priceCooling [0];
				} else {
					need [0].SetActive (false);
					button [0].interactable = true;
					instaled [0].SetActive (false);
				}

				// The pointers appear only the first time part 1 is unlocked; this flag lives in
				// plain PlayerPrefs, while reputation and money are read from ZPlayerPrefs.
				if(PlayerPrefs.GetInt("TutorialCooling_1") == 0)
				{
					for(int i = 0; i<handle.Length; i++)
					{
						handle[i].SetActive(true);
					}
					PlayerPrefs.SetInt("TutorialCooling_1", 1);
				}
			} else {

				// In the locked branch a fitted part is still drawn as fitted and counted in
				// moneySale; need is then shown and the button disabled in every case, so a locked
				// part cannot be selected.
				if (saves.cooling_1 == 1) {
					instaled [0].SetActive (true);
					button [0].interactable = false;
					moneySale += rpCar.priceCooling [0];
				} else {
					need [0].SetActive (false);
					button [0].interactable = true;
					instaled [0].SetActive (false);
				}
				need [0].SetActive (true);
				button [0].interactable = false;
			}

			if (ZPlayerPrefs.GetFloat ("ReputationPoints") > rpCar.coolingRp [1]) {

				if (saves.cooling_2 == 1) {
					instaled [1].SetActive (true);
					button [1].interactable = false;
					moneySale += rpCar.priceCooling [1];
				} else {
					need [1].SetActive (false);
					button [1].interactable = true;
					instaled [1].SetActive (false);
				}
			} else {

				if (saves.cooling_2 == 1) {
					instaled [1].SetActive (true);
					button [1].interactable = false;
					moneySale += rpCar.priceCooling [1];
				} else {
					need [1].SetActive (false);
					button [1].interactable = true;
					instaled [1].SetActive (false);
				}
				need [1].SetActive (true);
				button [1].interactable = false;
			}

			if (ZPlayerPrefs.GetFloat ("ReputationPoints") > rpCar.coolingRp [2]) {

				if (saves.cooling_3 == 1) {
					instaled [2].SetActive (true);
					button [2].interactable = false;
					moneySale += rpCar.priceCooling [2];
				} else {
					need [2].SetActive (false);
					button [2].interactable = true;
					instaled [2].SetActive (false);
				}
			} else {

				if (saves.cooling_3 == 1) {
					instaled [2].SetActive (true);
					button [2].interactable = false;
					moneySale += rpCar.priceCooling [2];
				} else {
					need [2].SetActive (false);
					button [2].interactable = true;
					instaled [2].SetActive (false);
				}
				need [2].SetActive (true);
				button [2].interactable = false;
			}

			if (ZPlayerPrefs.GetFloat ("ReputationPoints") > rpCar.coolingRp [3]) {

				if (saves.cooling_4 == 1) {
					instaled [3].SetActive (true);
					button [3].interactable = false;
					moneySale += rpCar.priceCooling [3];
				} else {
					need [3].SetActive (false);
					button [3].interactable = true;
					instaled [3].SetActive (false);
				}
			} else {

				if (saves.cooling_4 == 1) {
					instaled [3].SetActive (true);
					button [3].interactable = false;
					moneySale += rpCar.priceCooling [3];
				} else {
					need [3].SetActive (false);
					button [3].interactable = true;
					instaled [3].SetActive (false);
				}
				need [3].SetActive (true);
				button [3].interactable = false;
			}

			if (ZPlayerPrefs.GetFloat ("ReputationPoints") > rpCar.coolingRp [4]) {

				if (saves.cooling_5 == 1) {
					instaled [4].SetActive (true);
					button [4].interactable = false;
					moneySale += rpCar.priceCooling [4];
				} else {
					need [4].SetActive (false);
					button [4].interactable = true;
					instaled [4].SetActive (false);
				}
			} else {

				if (saves.cooling_5 == 1) {
					instaled [4].SetActive (true);
					button [4].interactable = false;
					moneySale += rpCar.priceCooling [4];
				} else {
					need [4].SetActive (false);
					button [4].interactable = true;
					instaled [4].SetActive (false);
				}
				need [4].SetActive (true);
				button [4].interactable = false;
			}

			if (ZPlayerPrefs.GetFloat ("ReputationPoints") > rpCar.coolingRp [5]) {

				if (saves.cooling_6 == 1) {
					instaled [5].SetActive (true);
					button [5].interactable = false;
					moneySale += rpCar.priceCooling [5];
				} else {
					need [5].SetActive (false);
					button [5].interactable = true;
					instaled [5].SetActive (false);
				}
			} else {

				if (saves.cooling_6 == 1) {
					instaled [5].SetActive (true);
					button [5].interactable = false;
					moneySale += rpCar.priceCooling [5];
				} else {
					need [5].SetActive (false);
					button [5].interactable = true;
					instaled [5].SetActive (false);
				}
				need [5].SetActive (true);
				button [5].interactable = false;
			}
		}


		/// <summary>
		/// Button1 to Button6 share one pattern: store the part and price, show only its
		/// description and, if the part is not fitted, choose between install and not-enough-money.
		/// For a fitted part both controls keep their state from the previous press.
		/// </summary>
		public void Button1()
		{
			instalDetal = 1;
			moneyDetal = rpCar.priceCooling[0];
			panelFeatures.SetActive (true);
			for (int i = 0; i < textEngine.Length; i++) 
			{
				textEngine [i].SetActive (false);
			}
			textEngine[0].SetActive (true);

			if(saves.cooling_1 == 0)
			{
				// Money equal to the price is enough; e.g. a price of 500 with 500 Money shows the
				// install control.
				if (ZPlayerPrefs.GetInt ("Money") < moneyDetal) {
					instalButton.SetActive (false);
					notMoney.SetActive (true);
				} else {
					instalButton.SetActive (true);
					notMoney.SetActive (false);
				}
			}
			// Hides the gold control, so parts 1 to 6 are offered only for money.
			instalPrototype.SetActive (false);
			SoundGarage.PlayButtonClick ();
		}

		public void Button2()
		{
			instalDetal = 2;
			moneyDetal = rpCar.priceCooling[1];
			panelFeatures.SetActive (true);
			for (int i = 0; i < textEngine.Length; i++) 
			{
				textEngine [i].SetActive (false);
			}
			textEngine[1].SetActive (true);

			if(saves.cooling_2 == 0)
			{
				if (ZPlayerPrefs.GetInt ("Money") < moneyDetal) {
					instalButton.SetActive (false);
					notMoney.SetActive (true);
				} else {
					instalButton.SetActive (true);
					notMoney.SetActive (false);
				}
			}
			instalPrototype.SetActive (false);
			SoundGarage.PlayButtonClick ();
		}

		public void Button3()
		{
			instalDetal = 3;
			moneyDetal = rpCar.priceCooling[2];
			panelFeatures.SetActive (true);
			for (int i = 0; i < textEngine.Length; i++) 
			{
				textEngine [i].SetActive (false);
			}
			textEngine[2].SetActive (true);

			if(saves.cooling_3 == 0)
			{
				if (ZPlayerPrefs.GetInt ("Money") < moneyDetal) {
					instalButton.SetActive (false);
					notMoney.SetActive (true);
				} else {
					instalButton.SetActive (true);
					notMoney.SetActive (false);
				}
			}
			instalPrototype.SetActive (false);
			SoundGarage.PlayButtonClick ();
		}

		public void Button4()
		{
			instalDetal = 4;
			moneyDetal = rpCar.priceCooling[3];
			panelFeatures.SetActive (true);
			for (int i = 0; i < textEngine.Length; i++) 
			{
				textEngine [i].SetActive (false);
			}
			textEngine[3].SetActive (true);

			if(saves.cooling_4 == 0)
			{
				if (ZPlayerPrefs.GetInt ("Money") < moneyDetal) {
					instalButton.SetActive (false);
					notMoney.SetActive (true);
				} else {
					instalButton.SetActive (true);
					notMoney.SetActive (false);
				}
			}
			instalPrototype.SetActive (false);
			SoundGarage.PlayButtonClick ();
		}

		public void Button5()
		{
			instalDetal = 5;
			moneyDetal = rpCar.priceCooling[4];
			panelFeatures.SetActive (true);
			for (int i = 0; i < textEngine.Length; i++) 
			{
				textEngine [i].SetActive (false);
			}
			textEngine[4].SetActive (true);

			if(saves.cooling_5 == 0)
			{
				if (ZPlayerPrefs.GetInt ("Money") < moneyDetal) {
					instalButton.SetActive (false);
					notMoney.SetActive (true);
				} else {
					instalButton.SetActive (true);
					notMoney.SetActive (false);
				}
			}
			instalPrototype.SetActive (false);
			SoundGarage.PlayButtonClick ();
		}

		public void Button6()
		{
			instalDetal = 6;
			moneyDetal = rpCar.priceCooling[5];
			panelFeatures.SetActive (true);
			for (int i = 0; i < textEngine.Length; i++) 
			{
				textEngine [i].SetActive (false);
			}
			textEngine[5].SetActive (true);

			if(saves.cooling_6 == 0)
			{
				if (ZPlayerPrefs.GetInt ("Money") < moneyDetal) {
					instalButton.SetActive (false);
					notMoney.SetActive (true);
				} else {
					instalButton.SetActive (true);
					notMoney.SetActive (false);
				}
			}
			instalPrototype.SetActive (false);
			SoundGarage.PlayButtonClick ();
		}

		/// <summary>
		/// The prototype part is paid in Gold through GoldBuy, so moneyDetal is 0 and Instal
		/// deducts no Money for it.
		/// </summary>
		public void ButtonPrototype()
		{
			instalDetal = 7;
			moneyDetal = 0;
			panelFeatures.SetActive (true);
			for (int i = 0; i < textEngine.Length; i++) 
			{
				textEngine [i].SetActive (false);
			}
			textEngine[6].SetActive (true);

			if(saves.cooling_7 == 0)
			{
				// At least 50 Gold is needed; when the part is already fitted, the gold control
				// keeps its previous state.
				if (ZPlayerPrefs.GetInt ("Gold") < 50) {
					instalPrototype.SetActive (false);
				} else {
					instalPrototype.SetActive (true);
				}
			}
			instalButton.SetActive (false);
			notMoney.SetActive (false);
			SoundGarage.PlayButtonClick ();
		}


		/// <summary>
		/// Applies the part chosen by instalDetal, then saves, charges and redraws. Money is not
		/// checked again here; only the ButtonN methods gate this by hiding instalButton.
		/// </summary>
		public void Instal()
		{
			// Only one branch can run because instalDetal holds a single value.
			if (instalDetal == 1) {
				saves.cooling_1 = 1;
				saves.Cooling();
				lvlCar.Cool_1 ();
			}
			if (instalDetal == 2) {
				saves.cooling_2 = 1;
				saves.Cooling();
				lvlCar.Cool_2 ();
			}
			if (instalDetal == 3) {
				saves.cooling_3 = 1;
				saves.Cooling();
				lvlCar.Cool_3 ();
			}
			if (instalDetal == 4) {
				saves.cooling_4 = 1;
				saves.Cooling();
				lvlCar.Cool_4 ();
				print ("cooloing");
			}
			if (instalDetal == 5) {
				saves.cooling_5 = 1;
				saves.Cooling();
				lvlCar.Cool_5 ();
			}
			if (instalDetal == 6) {
				saves.cooling_6 = 1;
				saves.Cooling();
				lvlCar.Cool_6 ();
			}
			if (instalDetal == 7) {
				saves.cooling_7 = 1;
				saves.Cooling();
				lvlCar.Cool_7 ();

			}
			// The flag and the level change come first and the car is persisted next, so the
			// end-of-frame refreshes started below see the new state.
			saveLoad.SaveCar();
			instalButton.SetActive (false);
			StartCoroutine(features.NextFrame());
			// Subtracts the price stored at the last button press.
			ZPlayerPrefs.SetInt("Money", ZPlayerPrefs.GetInt("Money") - moneyDetal);
			StartCoroutine(NextFrame());
			OpenCooling ();
			StartCoroutine(moneyMan.UpdateMoney());
			// Runs 0.05 seconds later and by name; it reaches the CarRpLvl on this GameObject to
			// redraw the reputation bar.
			Invoke ("UpdateLvl", 0.05f);
			lvlCar.SaveLvl();
			SoundGarage.PlayInstall ();

			// The tuning tutorial canvas is loaded from Resources and created once, after the
			// first install of any part; the flag stops it repeating.
			if(PlayerPrefs.GetInt("LvlCarTutorial") == 0)
			{
				Vector3 position = new Vector3(394.5f,222f,0f); // the objects position
				Quaternion rotation = new Quaternion(0,0,0,0); // the objects rotation

				GameObject instantiatedCanvasTuning = Instantiate(Resources.Load ("UI/Tutorials/CanvasTuning", typeof(GameObject)), position, rotation) as GameObject;
				PlayerPrefs.SetInt("LvlCarTutorial", 1);
			}

		}

		/// <summary>
		/// Same steps as Instal, minus the Money deduction; UpdateMoney still runs to redraw the
		/// balance.
		/// </summary>
		public void InstalFree()
		{
			if (instalDetal == 1) {
				saves.cooling_1 = 1;
				saves.Cooling();
				lvlCar.Cool_1 ();
			}
			if (instalDetal == 2) {
				saves.cooling_2 = 1;
				saves.Cooling();
				lvlCar.Cool_2 ();
			}
			if (instalDetal == 3) {
				saves.cooling_3 = 1;
				saves.Cooling();
				lvlCar.Cool_3 ();
			}
			if (instalDetal == 4) {
				saves.cooling_4 = 1;
				saves.Cooling();
				lvlCar.Cool_4 ();
				print ("cooloing");
			}
			if (instalDetal == 5) {
				saves.cooling_5 = 1;
				saves.Cooling();
				lvlCar.Cool_5 ();
			}
			if (instalDetal == 6) {
				saves.cooling_6 = 1;
				saves.Cooling();
				lvlCar.Cool_6 ();
			}
			if (instalDetal == 7) {
				saves.cooling_7 = 1;
				saves.Cooling();
				lvlCar.Cool_7 ();

			}
			saveLoad.SaveCar();
			instalButton.SetActive (false);
			StartCoroutine(features.NextFrame());

			StartCoroutine(NextFrame());
			OpenCooling ();
			StartCoroutine(moneyMan.UpdateMoney());
			Invoke ("UpdateLvl", 0.05f);
			lvlCar.SaveLvl();
			SoundGarage.PlayInstall ();

			if(PlayerPrefs.GetInt("LvlCarTutorial") == 0)
			{
				Vector3 position = new Vector3(394.5f,222f,0f); // the objects position
				Quaternion rotation = new Quaternion(0,0,0,0); // the objects rotation

				GameObject instantiatedCanvasTuning = Instantiate(Resources.Load ("UI/Tutorials/CanvasTuning", typeof(GameObject)), position, rotation) as GameObject;
				PlayerPrefs.SetInt("LvlCarTutorial", 1);
			}

		}


	/// <summary>
	/// Needs a CarRpLvl on the same GameObject; otherwise GetComponent returns null and the call
	/// throws.
	/// </summary>
	void UpdateLvl()
	{
		GetComponent<CarRpLvl> ().UpdateCar ();
	}

		/// <summary>
		/// Hides the tutorial pointers that NextFrame may have shown.
		/// </summary>
		public void Back()
		{
			SoundGarage.PlayButtonClick ();	
			for(int i = 0; i < handle.Length; i++)
			{
				handle[i].SetActive(false);
			}
		}

		/// <summary>
		/// Handles only the prototype slot, index 6 of button; NextFrame draws parts 1 to 6.
		/// coolingPrototype decides whether the prototype entry is visible, and cooling_7 whether
		/// it is fitted.
		/// </summary>
		public void OpenCooling()
		{

			if (saves.coolingPrototype == 1) {
				prototype.SetActive (true);
			} else {
				prototype.SetActive (false);
			}

			if (saves.cooling_7 == 1) 
			{
				inst6.SetActive (true);
				button [6].interactable = false;

			}
			else
			{
				inst6.SetActive (false);
				button [6].interactable = true;
			}
		}

		// Кнопки Золота
		public void GoldBuy()
		{
			// Subtracts a fixed 50 Gold; the only balance test is the one in ButtonPrototype that
			// shows the gold control. The part is fitted separately, by Instal or InstalFree with
			// instalDetal 7.
			ZPlayerPrefs.SetInt("Gold", ZPlayerPrefs.GetInt("Gold") - 50);
			GoldManager.UpdateGold ();
			OpenCooling ();
		}

}
