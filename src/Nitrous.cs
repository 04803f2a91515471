/*
 * Drives a garage panel for a car's nitrous upgrades: six slots bought with Money and a seventh
 * prototype slot bought with Gold. GreatCar finds the car tagged Player, caches its level,
 * reputation and save components, and starts NextFrame, which draws the prices, the reputation
 * thresholds and whether each slot is locked, fitted or buyable. The Button methods record the
 * picked slot in instalDetal and its price in moneyDetal. Instal or InstalFree then set that
 * slot's save flag, rebuild the panel and schedule a level refresh. GreatCar must run before any
 * slot button, since those read the cached rpCar and saves.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Nitrous : MonoBehaviour 
{
	/// <summary>
	/// One lock marker per money slot, indexes 0 to 5. NextFrame shows it when reputation does not
	/// exceed that slot's threshold.
	/// </summary>
	public GameObject[] need;
	/// <summary>
	/// Fitted markers for slots 0 to 5; the prototype slot uses inst6 instead.
	/// </summary>
	public GameObject[] instaled;
	/// <summary>
	/// Picked slot: 0 for none, 1 to 6 for the money slots, 7 for the prototype. Instal reads it to
	/// choose which flag to set.
	/// </summary>
	int instalDetal;
	/// <summary>
	/// Price of the picked slot, which Instal subtracts from Money. It is zero for the prototype,
	/// so installing the prototype costs no Money.
	/// </summary>
	int moneyDetal;
	/// <summary>
	/// Indexes 0 to 5 are the money slots and index 6 is the prototype slot, so the array needs at
	/// least seven entries.
	/// </summary>
	public Button[] button;

	CarFeatures features;
	MoneyManager moneyMan;

	public GameObject panelFeatures;
	/// <summary>
	/// Description panels, one per slot. Index 6 belongs to the prototype, so at least seven are
	/// needed.
	/// </summary>
	public GameObject[] textEngine;

	public GameObject notMoney;
	public GameObject instalButton;
	public GameObject inst6;

	public GameObject instalPrototype;
	public GameObject prototype;

	public Text[] priceText;
	public Text[] textRp ;
	
	RPcar rpCar;

	int indexsPrice;

	CarLvl lvlCar;

	GameObject cars;
	
	SaveParametrs saves;

	SaveLoadMenu saveLoad;

	/// <summary>
	/// Sum of the prices of the fitted money slots, rebuilt from zero on each NextFrame; the
	/// prototype adds nothing.
	/// </summary>
	public int moneySale;
	
	void Start()
	{
		// Both managers are found by object name; if either object is missing, the GetComponent
		// call on the null result throws here.
		GameObject ManagerScene = GameObject.Find("ManagerScene");
		
		features = ManagerScene.GetComponent<CarFeatures>();
		
		moneyMan = ManagerScene.GetComponent<MoneyManager>();
		
		// Runs before any ZPlayerPrefs read in this component, since the Money, Gold and
		// ReputationPoints keys are all read through it.
		ZPlayerPrefs.Initialize("ENCRYPTION_PASSWORD_PLACEHOLDER", "ENCRYPTION_SALT_PLACEHOLDER");
		
		GameObject ManagerVinils = GameObject.Find("ManagerVinils");
		
		saveLoad = ManagerVinils.GetComponent<SaveLoadMenu>();
	}
	
	public void GreatCar()
	{
		// Takes the object tagged Player. When none exists, the cached components keep whatever
		// they held before and no refresh starts.
		cars = GameObject.FindGameObjectWithTag("Player");
		
		if(cars != null)
			{	
				lvlCar = cars.GetComponent<CarLvl>();
				rpCar = cars.GetComponent<RPcar>();

				saves = cars.GetComponentInChildren<SaveParametrs>();

				moneySale = 0;

				StartCoroutine(NextFrame());
			}
			
			// Clears the selection so Instal with no slot picked fits nothing and takes no money.
			instalDetal = 0;
			moneyDetal = 0;
	}

	public void DeleteCar()
	{
		// Destroys only the car cached by the last GreatCar that found one; the cached components
		// are not cleared.
		Destroy(cars);
	}

	/// <summary>
	/// Rebuilds the six slots. Each refresh sums moneySale anew from the fitted slots.
	/// </summary>
	public IEnumerator NextFrame()
	{
		// Waits for the end of the frame, so a caller such as Instal finishes its own writes
		// before the slots are redrawn.
		yield return new WaitForEndOfFrame();
		moneySale = 0;

		priceText[0].text = rpCar.priceNitro[0].ToString();
		priceText[1].text = rpCar.priceNitro[1].ToString();
		priceText[2].text = rpCar.priceNitro[2].ToString();
		priceText[3].text = rpCar.priceNitro[3].ToString();
		priceText[4].text = rpCar.priceNitro[4].ToString();
		priceText[5].text = rpCar.priceNitro[5].ToString();

		// The number is joined to the suffix, so a threshold of 250 shows as 250 rp.
		textRp[0].text = rpCar.nitroRp[0] + " rp".ToString();
		textRp[1].text = rpCar.nitroRp[1] + " rp".ToString();
		textRp[2].text = rpCar.nitroRp[2] + " rp".ToString();
		textRp[3].text = rpCar.nitroRp[3] + " rp".ToString();
		textRp[4].text = rpCar.nitroRp[4] + " rp".ToString();
		textRp[5].text = rpCar.nitroRp[5] + " rp".ToString();


		// The comparison is strict: with a threshold of 100, reputation 100 keeps the slot locked
		// and 101 unlocks it. In both branches a fitted slot shows as fitted and its price counts
		// toward moneySale.
		if(ZPlayerPrefs.GetFloat("ReputationPoints") > rpCar.nitroRp[0])
		{
			if(saves.n2o_1 == 1)
			{
				instaled[0].SetActive(true);
				button[0].interactable = false;

				moneySale += rpCar.priceNitro[0];
			}
			else
			{
				need[0].SetActive(false);
				button[0].interactable = true;

				instaled[0].SetActive(false);
			}
		}
		else
		{
			if(saves.n2o_1 == 1)
			{
				instaled[0].SetActive(true);
				button[0].interactable = false;

				moneySale += rpCar.priceNitro[0];
			}
			else
			{
				need[0].SetActive(false);
				button[0].interactable = true;

				instaled[0].SetActive(false);
			}
			
			// These lines run after the inner branch and override it, so a locked slot always
			// shows its lock marker and a disabled button, even when it is already fitted.
			need[0].SetActive(true);
			button[0].interactable = false;
		}


		// The same rules repeat for slots 2 to 6, each with its own flag and array index.
		if(ZPlayerPrefs.GetFloat("ReputationPoints") > rpCar.nitroRp[1])
		{		
			if(saves.n2o_2 == 1)
			{
				instaled[1].SetActive(true);
				button[1].interactable = false;

				moneySale += rpCar.priceNitro[1];
			}
			else
			{
				need[1].SetActive(false);
				button[1].interactable = true;

				instaled[1].SetActive(false);
			}
		}
		else
		{
			if(saves.n2o_2 == 1)
			{
				instaled[1].SetActive(true);
				button[1].interactable = false;

				moneySale += rpCar.priceNitro[1];
			}
			else
			{
				need[1].SetActive(false);
				button[1].interactable = true;

				instaled[1].SetActive(false);
			}
			
			need[1].SetActive(true);
			button[1].interactable = false;
		}
		
		if(ZPlayerPrefs.GetFloat("ReputationPoints") > rpCar.nitroRp[2])
		{	
			if(saves.n2o_3 == 1)
			{
				instaled[2].SetActive(true);
				button[2].interactable = false;

				moneySale += rpCar.priceNitro[2];
			}
			else
			{
				need[2].SetActive(false);
				button[2].interactable = true;

				instaled[2].SetActive(false);
			}
		}
		else
		{
			if(saves.n2o_3 == 1)
			{
				instaled[2].SetActive(true);
				button[2].interactable = false;

				moneySale += rpCar.priceNitro[2];
			}
			else
			{
				need[2].SetActive(false);
				button[2].interactable = true;

				instaled[2].SetActive(false);
			}
			
			need[2].SetActive(true);
			button[2].interactable = false;
		}
		
		if(ZPlayerPrefs.GetFloat("ReputationPoints") > rpCar.nitroRp[3])
		{		
			if(saves.n2o_4 == 1)
			{
				instaled[3].SetActive(true);
				button[3].interactable = false;

				moneySale += rpCar.priceNitro[3];
			}
			else
			{
				need[3].SetActive(false);
				button[3].interactable = true;

				instaled[3].SetActive(false);
			}
		}
		else
		{
			if(saves.n2o_4 == 1)
			{
				instaled[3].SetActive(true);
				button[3].interactable = false;

				moneySale += rpCar.priceNitro[3];
			}
			else
			{
				need[3].SetActive(false);
				button[3].interactable = true;

				instaled[3].SetActive(false);
			}
			
			need[3].SetActive(true);
			button[3].interactable = false;
		}
		
		if(ZPlayerPrefs.GetFloat("ReputationPoints") > rpCar.nitroRp[4])
		{	
			if(saves.n2o_5 == 1)
			{
				instaled[4].SetActive(true);
				button[4].interactable = false;

				moneySale += rpCar.priceNitro[4];
			}
			else
			{
				need[4].SetActive(false);
				button[4].interactable = true;

				instaled[4].SetActive(false);
			}
		}
		else
		{	
			if(saves.n2o_5 == 1)
			{
				instaled[4].SetActive(true);
				button[4].interactable = false;

				moneySale += rpCar.priceNitro[4];
			}
			else
			{
				need[4].SetActive(false);
				button[4].interactable = true;

				instaled[4].SetActive(false);
			}
			
			need[4].SetActive(true);
			button[4].interactable = false;
		}
		
		if(ZPlayerPrefs.GetFloat("ReputationPoints") > rpCar.nitroRp[5])
		{
			if(saves.n2o_6 == 1)
			{
				instaled[5].SetActive(true);
				button[5].interactable = false;

				moneySale += rpCar.priceNitro[5];
			}
			else
			{
				need[5].SetActive(false);
				button[5].interactable = true;

				instaled[5].SetActive(false);
			}
		}
		else
		{
			if(saves.n2o_6 == 1)
			{
				instaled[5].SetActive(true);
				button[5].interactable = false;

				moneySale += rpCar.priceNitro[5];
			}
			else
			{
				need[5].SetActive(false);
				button[5].interactable = true;

				instaled[5].SetActive(false);
			}
			
			need[5].SetActive(true);
			button[5].interactable = false;
		}
	}

	/// <summary>
	/// Selects slot 1 and opens its panel. Money equal to the price is enough; only Money below the
	/// price shows notMoney and hides the install button.
	/// </summary>
	public void Button1()
	{
		instalDetal = 1;

		moneyDetal = rpCar.priceNitro[0];


		panelFeatures.SetActive(true);
		
		for(int i = 0; i < textEngine.Length; i++)
		{
			textEngine[i].SetActive(false);
		}
		
		textEngine[0].SetActive(true);


		// For a fitted slot this check is skipped, so notMoney and instalButton keep the state
		// left by the previous selection.
		if(saves.n2o_1 == 0)
		{
			if(ZPlayerPrefs.GetInt("Money") < moneyDetal)
			{
				notMoney.SetActive(true);
				
				instalButton.SetActive(false);
			}
			else
			{
				notMoney.SetActive(false);
				
				instalButton.SetActive(true);
			}
		}
		
		// Hides the prototype's buy button, so only the money install path is offered for this
		// slot.
		instalPrototype.SetActive(false);

		SoundGarage.PlayButtonClick();
	}

	/// <summary>
	/// Buttons 2 to 6 follow Button1, each with its own slot number, price index, text panel and
	/// save flag.
	/// </summary>
	public void Button2()
	{
		instalDetal = 2;
		
		moneyDetal = rpCar.priceNitro[1];
		
		panelFeatures.SetActive(true);
		
		for(int i = 0; i < textEngine.Length; i++)
		{
			textEngine[i].SetActive(false);
		}
		
		textEngine[1].SetActive(true);
		
		if(saves.n2o_2 == 0)
		{
			if(ZPlayerPrefs.GetInt("Money") < moneyDetal)
			{
				notMoney.SetActive(true);
				
				instalButton.SetActive(false);
			}
			else
			{
				notMoney.SetActive(false);
				
				instalButton.SetActive(true);
			}
		}
		
		instalPrototype.SetActive(false);

		SoundGarage.PlayButtonClick();
	}

	public void Button3()
	{

		instalDetal = 3;
		
		moneyDetal = rpCar.priceNitro[2];
		
		panelFeatures.SetActive(true);
		
		for(int i = 0; i < textEngine.Length; i++)
		{
			textEngine[i].SetActive(false);
		}
		
		textEngine[2].SetActive(true);
		
		if(saves.n2o_3 == 0)
		{
			if(ZPlayerPrefs.GetInt("Money") < moneyDetal)
			{
				notMoney.SetActive(true);
				
				instalButton.SetActive(false);
			}
			else
			{
				notMoney.SetActive(false);
				
				instalButton.SetActive(true);
			}
		}
		
		instalPrototype.SetActive(false);

		SoundGarage.PlayButtonClick();
	}

	public void Button4()
	{

		instalDetal = 4;
		
		moneyDetal = rpCar.priceNitro[3];
		
		panelFeatures.SetActive(true);
		
		for(int i = 0; i < textEngine.Length; i++)
		{
			textEngine[i].SetActive(false);
		}
		
		textEngine[3].SetActive(true);
		
		if(saves.n2o_4 == 0)
		{
			if(ZPlayerPrefs.GetInt("Money") < moneyDetal)
			{
				notMoney.SetActive(true);
				
				instalButton.SetActive(false);
			}
			else
			{
				notMoney.SetActive(false);
				
				instalButton.SetActive(true);
			}
		}
		
		instalPrototype.SetActive(false);

		SoundGarage.PlayButtonClick();
	}

	public void Button5()
	{

		instalDetal = 5;
		
		moneyDetal = rpCar.priceNitro[4];
		
		panelFeatures.SetActive(true);
		
		for(int i = 0; i < textEngine.Length; i++)
		{
			textEngine[i].SetActive(false);
		}
		
		textEngine[4].SetActive(true);
		
		if(saves.n2o_5 == 0)
		{
			if(ZPlayerPrefs.GetInt("Money") < moneyDetal)
			{
				notMoney.SetActive(true);
				
				instalButton.SetActive(false);
			}
			else
			{
				notMoney.SetActive(false);
				
				instalButton.SetActive(true);
			}
		}
		
		instalPrototype.SetActive(false);

		SoundGarage.PlayButtonClick();
	}
	
	public void Button6()
	{

		instalDetal = 6;
		
		moneyDetal = rpCar.priceNitro[5];
		
		panelFeatures.SetActive(true);
		
		for(int i = 0; i < textEngine.Length; i++)
		{
			textEngine[i].SetActive(false);
		}
		
		textEngine[5].SetActive(true);
		
		if(saves.n2o_6 == 0)
		{
			if(ZPlayerPrefs.GetInt("Money") < moneyDetal)
			{
				notMoney.SetActive(true);
				
				instalButton.SetActive(false);
			}
			else
			{
				notMoney.SetActive(false);
				
				instalButton.SetActive(true);
			}
		}
		
		instalPrototype.SetActive(false);

		SoundGarage.PlayButtonClick();
	}

	/// <summary>
	/// Selects the prototype slot, which needs 50 Gold instead of Money. Exactly 50 Gold is enough
	/// to show the buy button. moneyDetal is zero, so a later Instal deducts no Money.
	/// </summary>
	public void ButtonPrototype()
	{
		instalDetal = 7;
		
		moneyDetal = 0;
		
		panelFeatures.SetActive(true);
		
		for(int i = 0; i < textEngine.Length; i++)
		{
			textEngine[i].SetActive(false);
		}
		
		textEngine[6].SetActive(true);
		
		if(saves.n2o_7 == 0)
		{
			if(ZPlayerPrefs.GetInt("Gold") < 50)
			{				
				instalPrototype.SetActive(false);
			}
			else
			{				
				instalPrototype.SetActive(true);
			}
		}
		
		// Hides both money widgets, so the prototype cannot be bought through the money path.
		instalButton.SetActive(false);
		notMoney.SetActive(false);

		SoundGarage.PlayButtonClick();
	}

	/// <summary>
	/// Fits the picked slot, then saves and refreshes. Only one of the seven branches can match.
	/// With instalDetal at 0 no flag is set, yet the car is still saved and moneyDetal, also 0
	/// after GreatCar, is deducted.
	/// </summary>
	public void Instal()
	{		
		if(instalDetal == 1)
		{
			saves.n2o_1 = 1;
			
			saves.Nitrous();
			
			lvlCar.Nitro_1();
		}


		if(instalDetal == 2)
		{
			saves.n2o_2 = 1;
			
			saves.Nitrous();
			
			lvlCar.Nitro_2();
		}


		if(instalDetal == 3)
		{
			saves.n2o_3 = 1;
			
			saves.Nitrous();
			
			lvlCar.Nitro_3();
		}


		if(instalDetal == 4)
		{
			saves.n2o_4 = 1;
			
			saves.Nitrous();
			
			lvlCar.Nitro_4();
		}


		if(instalDetal == 5)
		{
			saves.n2o_5 = 1;
			
			saves.Nitrous();
			
			lvlCar.Nitro_5();
		}


		if(instalDetal == 6)
		{
			saves.n2o_6 = 1;
			
			saves.Nitrous();
			
			lvlCar.Nitro_6();
		}
		

		if(instalDetal == 7)
		{
			saves.n2o_7 = 1;
			
			saves.Nitrous();
			
			lvlCar.Nitro_7();
			
		}
		
		saveLoad.SaveCar();
		
		instalButton.SetActive(false);

		StartCoroutine(features.NextFrame());

		// Money is written after the flags are saved and before UpdateMoney starts. For example,
		// 1000 Money and a price of 300 leave 700.
		ZPlayerPrefs.SetInt("Money", ZPlayerPrefs.GetInt("Money") - moneyDetal);

		// This redraw runs at the end of the frame, after the new flag is set, so the slot shows
		// as fitted and moneySale includes its price.
		StartCoroutine(NextFrame());

		OpenNitro();
		
		StartCoroutine(moneyMan.UpdateMoney());

		// UpdateLvl is called by name after 0.05 seconds, so renaming it breaks this call without
		// a compile error.
		Invoke("UpdateLvl", 0.05f);

		lvlCar.SaveLvl();

		SoundGarage.PlayInstall();
	}

	/// <summary>
	/// Takes the same steps as Instal but leaves Money unchanged, whatever moneyDetal holds.
	/// </summary>
	public void InstalFree()
	{		
		if(instalDetal == 1)
		{
			saves.n2o_1 = 1;
			
			saves.Nitrous();
			
			lvlCar.Nitro_1();
		}
		
		if(instalDetal == 2)
		{
			saves.n2o_2 = 1;
			
			saves.Nitrous();
			
			lvlCar.Nitro_2();
		}


		if(instalDetal == 3)
		{
			saves.n2o_3 = 1;
			
			saves.Nitrous();
			
			lvlCar.Nitro_3();
		}
		
		if(instalDetal == 4)
		{
			saves.n2o_4 = 1;
			
			saves.Nitrous();
			
			lvlCar.Nitro_4();
		}
		
		if(instalDetal == 5)
		{
			saves.n2o_5 = 1;
			
			saves.Nitrous();
			
			lvlCar.Nitro_5();
		}
		
		if(instalDetal == 6)
		{
			saves.n2o_6 = 1;
			
			saves.Nitrous();
			
			lvlCar.Nitro_6();
		}

		if(instalDetal == 7)
		{
			saves.n2o_7 = 1;
			
			saves.Nitrous();
			
			lvlCar.Nitro_7();
			
		}

		saveLoad.SaveCar();
		
		instalButton.SetActive(false);

		StartCoroutine(features.NextFrame());
		
		StartCoroutine(NextFrame());

		OpenNitro();

		StartCoroutine(moneyMan.UpdateMoney());

		Invoke("UpdateLvl", 0.05f);

		lvlCar.SaveLvl();

		SoundGarage.PlayInstall();
	}

	void UpdateLvl()
	{
		// Needs a CarRpLvl on this same GameObject; if GetComponent returns null, this call
		// throws.
		GetComponent<CarRpLvl>().UpdateCar();
	}

	public void Back()
	{
		SoundGarage.PlayButtonClick();
	}

	/// <summary>
	/// Syncs the prototype slot. It is shown only when nitroPrototype is 1. Once n2o_7 is 1, its
	/// button at index 6 is disabled and inst6 marks it as fitted.
	/// </summary>
	public void OpenNitro()
	{
		if(saves.nitroPrototype == 1)
		{
			prototype.SetActive(true);
		}
		else
		{
			prototype.SetActive(false);
		}

		if(saves.n2o_7 == 1)
		{
			inst6.SetActive(true);
			button[6].interactable = false;
		}
		else
		{
			inst6.SetActive(false);
			button[6].interactable = true;
		}
	}

	/// <summary>
	/// Takes 50 Gold, the same amount ButtonPrototype requires, then refreshes the Gold display and
	/// redraws the prototype slot.
	/// </summary>
	public void GoldBuy()
	{
		ZPlayerPrefs.SetInt("Gold", ZPlayerPrefs.GetInt("Gold") - 50);

		GoldManager.UpdateGold();

		OpenNitro();
	}
}
