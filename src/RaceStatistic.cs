using UnityEngine;

/// <summary>
/// The race's map and its end. restartBut counts the race's restarts by video: 1 until the first,
/// back to 1 when the race ends, so the next race's VideoRestart takes the video's callbacks. The race
/// ends when the player's car reaches the finish: the place is 1 and the opponents ahead then; a free
/// race won pays its win and moves the free race's stage on (the rivals it brings), lost takes its bet;
/// a sponsorship race won marks its slot done on the car's save. The statistics count the race, the car
/// loses a repair bar, and the garage loads again.
/// </summary>
public class RaceStatistic : MonoBehaviour {

	public static int restartBut = 1;
	public string nameMap;
	public Transform finish;
	public PanelRaceBut panel;
	private GameObject player;
	private bool end;

	public void RestartScene () {
		Time.timeScale = 1;
		Application.LoadLevelAsync (nameMap);
	}

	void Update () {
		if (player == null) {
			player = GameObject.FindGameObjectWithTag ("Player");
		}
		if (!end && player != null && finish.InverseTransformPoint (player.transform.position).z >= 0) {
			end = true;
			EndRace ();
		}
	}

	void EndRace () {
		float distance = finish.InverseTransformPoint (player.transform.position).z;
		int place = 1;
		foreach (GameObject enemy in GameObject.FindGameObjectsWithTag ("Enemy")) {
			if (finish.InverseTransformPoint (enemy.transform.position).z > distance) {
				place++;
			}
		}
		panel.position.text = place.ToString ();
		restartBut = 1;

		if (SponsorshipRace.sponsorship) {
			if (place == 1) {
				// The one race number SponsorshipRace set names the slot: sponsorEngine_N, sponsorTurbo_N, ...
				GameObject save = GameObject.FindGameObjectWithTag ("CarSave");
				string[] parts = { "Engine", "Turbo", "Tires", "Nitro", "Cooling" };
				int[] races = { SponsorshipRace.engineRace, SponsorshipRace.turboRace, SponsorshipRace.tiresRace, SponsorshipRace.nitroRace, SponsorshipRace.coolingRace };
				for (int i = 0; i < parts.Length; i++) {
					if (races [i] > 0) {
						typeof (SaveParametrs).GetField ("sponsor" + parts [i] + "_" + races [i]).SetValue (save.GetComponent<SaveParametrs> (), 1);
					}
				}
				save.GetComponent<SaveLoadMenu> ().SaveCar ();
				SponsorshipRace.sponsorshipWin = true;
			}
		} else if (place == 1) {
			ZPlayerPrefs.SetInt ("Money", ZPlayerPrefs.GetInt ("Money") + RaceManager.cashMoney);
			// From the guided first race (2) up to 15, as TutMyRAce and RandomStartRace read it.
			int stage = PlayerPrefs.GetInt ("FirstRaceTutorialInMyRace");
			if (stage >= 2 && stage <= 14) {
				PlayerPrefs.SetInt ("FirstRaceTutorialInMyRace", stage + 1);
			}
		} else {
			ZPlayerPrefs.SetInt ("Money", ZPlayerPrefs.GetInt ("Money") - RaceManager.loseMoney);
		}

		string[] positions = { "First", "Second", "Third", "Fourth" };
		PlayerPrefs.SetInt ("StatisticAllRace", PlayerPrefs.GetInt ("StatisticAllRace") + 1);
		PlayerPrefs.SetInt ("StatisticPosition" + positions [place - 1], PlayerPrefs.GetInt ("StatisticPosition" + positions [place - 1]) + 1);
		if (player.GetComponent<CarController> ().redZ == 1) {
			PlayerPrefs.SetInt ("StatisticBlownEngine", PlayerPrefs.GetInt ("StatisticBlownEngine") + 1);
		}
		KeyCrash.MinusKeyCrash (PlayerPrefs.GetInt ("CurrentSlot"));
		Invoke ("Garage", 3);
	}

	void Garage () {
		Application.LoadLevelAsync ("LoadMenu");
	}
}
