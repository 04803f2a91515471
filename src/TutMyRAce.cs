/*
 * Runs a first-race tutorial on the race setup screen, driven by the saved
 * FirstRaceTutorialInMyRace value. At 0 a pointer appears, and button handlers walk it through the
 * difficulty, traffic, bet slider, money and bet panels in turn until CloseRace saves 2. Three
 * seconds after start, the values 8, 11 and 12 each spawn a free-race tutorial canvas under a
 * different name. One-time tutorials for the race buttons and for sponsors keep their own saved
 * flags.
 */
using System.Collections;
using UnityEngine;

public class TutMyRAce : MonoBehaviour {

	public static TutMyRAce instance;
	public GameObject handleRace;
	public GameObject panelDifficyli;
	public GameObject panelTrafic;
	public GameObject handleSlider;
	public GameObject panelYouBet;
	public GameObject panelBet;

	public GameObject panels;
	public GameObject handleCity;

	public GameObject en_1;
	public GameObject en_2;
	public GameObject en_3;
	public GameObject tr_1;
	public GameObject tr_2;
	public GameObject tr_3;
	public RandomStartRace randomRace;
	public RaceManager raceManager;

	public UnityEngine.UI.Text you;
	public UnityEngine.UI.Text allBet;

	public GameObject but_1;
	public GameObject but_2;
	public GameObject but_3;


	void Awake () 
	{
		instance = this;
	}

	void Start () 
	{
		if(PlayerPrefs.GetInt("FirstRaceTutorialInMyRace") == 0)
		{
			handleCity.SetActive(true);
		}

		// The check runs later, so PanelprogressRace sees the value after the change below.
		Invoke ("PanelprogressRace", 3f);

		if(PlayerPrefs.GetInt("FirstRaceTutorialInMyRace") == 1)
		{
			// A saved 1 becomes 15, which matches none of the canvas steps.
			PlayerPrefs.SetInt("FirstRaceTutorialInMyRace", 15);
		}
	}

	void PanelprogressRace ()
	{
		if(PlayerPrefs.GetInt("FirstRaceTutorialInMyRace") == 8)
		{
			Vector3 newPos = new Vector3(394.5f, 222f, 0);		
			Quaternion rot  = new Quaternion(0, 0, 0, 0);
			GameObject tutorial = Instantiate(Resources.Load("UI/Tutorials/CanvasClooseFreeRace", typeof(GameObject)), newPos, rot) as GameObject;
			tutorial.GetComponent<TutLvlCar>()._name = "LowRaceTut";
		}

		if(PlayerPrefs.GetInt("FirstRaceTutorialInMyRace") == 11)
		{
			Vector3 newPos = new Vector3(394.5f, 222f, 0);		
			Quaternion rot  = new Quaternion(0, 0, 0, 0);
			GameObject tutorial = Instantiate(Resources.Load("UI/Tutorials/CanvasClooseFreeRace", typeof(GameObject)), newPos, rot) as GameObject;
			tutorial.GetComponent<TutLvlCar>()._name = "MediumRaceTut";
		}

		if(PlayerPrefs.GetInt("FirstRaceTutorialInMyRace") == 12)
		{
			Vector3 newPos = new Vector3(394.5f, 222f, 0);		
			Quaternion rot  = new Quaternion(0, 0, 0, 0);
			GameObject tutorial = Instantiate(Resources.Load("UI/Tutorials/CanvasClooseFreeRace", typeof(GameObject)), newPos, rot) as GameObject;
			tutorial.GetComponent<TutLvlCar>()._name = "HighRaceTut";
		}
	}

	/// <summary>
	/// Only at step 0: swaps the pointer for the difficulty panel, then mirrors the enemy markers.
	/// </summary>
	public void HandleOff () 
	{
		if(PlayerPrefs.GetInt("FirstRaceTutorialInMyRace") == 0)
		{
			handleCity.SetActive(false);
			panels.SetActive(true);
			panelDifficyli.SetActive(true);

			StartCoroutine (aat());
		}


	}

	/// <summary>
	/// Waits for the end of the frame, then turns on each tutorial enemy marker whose counterpart
	/// in randomRace is active. Markers already on stay on.
	/// </summary>
	IEnumerator aat()
	{
		yield return new WaitForEndOfFrame ();
		if(randomRace.en_1.activeSelf){en_1.SetActive(true);}
		if(randomRace.en_2.activeSelf){en_2.SetActive(true);}
		if(randomRace.en_3.activeSelf){en_3.SetActive(true);}
	}

	public void CloseDiffy () 
	{
		
		// Traffic markers copy randomRace the same way before the traffic panel opens.
		if(randomRace.tr_1.activeSelf){tr_1.SetActive(true);}
		if(randomRace.tr_2.activeSelf){tr_2.SetActive(true);}
		if(randomRace.tr_3.activeSelf){tr_3.SetActive(true);}

		panelDifficyli.SetActive (false);
		panelTrafic.SetActive(true);

	}

	public void CloseTraffic () 
	{
		
		panelTrafic.SetActive (false);
		panels.SetActive(false);
		handleSlider.SetActive(true);
	}

	public void CloseSlider () 
	{
		if(PlayerPrefs.GetInt("FirstRaceTutorialInMyRace") == 0)
		{
			handleSlider.SetActive (false);
			panels.SetActive(true);
			panelYouBet.SetActive(true);

			// Shows the race manager's money as it is when the panel opens.
			you.text = raceManager.money.ToString ();
		}
	}

	public void CloseYouBety () 
	{
		panelYouBet.SetActive (false);
		panelBet.SetActive (true);

		allBet.text = raceManager.moneyCashWin.ToString ();
	}

	public void CloseBet () 
	{
		panels.SetActive(false);
		handleRace.SetActive(true);
	}

	/// <summary>
	/// Saving 2 ends the step-0 flow, so HandleOff and CloseSlider stop acting.
	/// </summary>
	public void CloseRace () 
	{
		if(PlayerPrefs.GetInt("FirstRaceTutorialInMyRace") == 0)
		{
			handleRace.SetActive (false);
			PlayerPrefs.SetInt ("FirstRaceTutorialInMyRace", 2);
		}
	}

	/// <summary>
	/// Acts on the first call only: spawns the race tutorial canvas and hides the three buttons
	/// until OnButton shows them again. The saved flag makes later calls do nothing.
	/// </summary>
	public void OffButton () 
	{
		if(PlayerPrefs.GetInt("TutMyRaceRaceBut") == 0)
		{
			Vector3 newPos = new Vector3(394.5f, 222f, 0);		
			Quaternion rot  = new Quaternion(0, 0, 0, 0);
			GameObject tutorial = Instantiate(Resources.Load("UI/Tutorials/CanvasRace", typeof(GameObject)), newPos, rot) as GameObject;

			but_1.SetActive(false);
			but_2.SetActive(false);
			but_3.SetActive(false);
			PlayerPrefs.SetInt("TutMyRaceRaceBut", 1);
		}
	}

	public void OnButton () 
	{
		but_1.SetActive(true);
		but_2.SetActive(true);
		but_3.SetActive(true);
	}

	public void HardRace () 
	{
		
	}

	public void Turnament () 
	{

	}

	/// <summary>
	/// Spawns the sponsor tutorial once, guarded by its own saved flag.
	/// </summary>
	public void Sponsor () 
	{
		if(PlayerPrefs.GetInt("TutMyRaceSponsor") == 0)
		{
			Vector3 newPos = new Vector3(394.5f, 222f, 0);		
			Quaternion rot  = new Quaternion(0, 0, 0, 0);
			GameObject tutorial = Instantiate(Resources.Load("UI/Tutorials/CanvasSponsor", typeof(GameObject)), newPos, rot) as GameObject;
			PlayerPrefs.SetInt("TutMyRaceSponsor", 1);
		}
	}



}
