/*
 * Fills a statistics panel from saved PlayerPrefs counters when it starts: race total, place
 * counts, crashes against blown engines, collisions, good against bad gear shifts, and drift
 * points. Paired counters are drawn as fill fractions of their own sum, next to the raw numbers.
 * PanelActive and Back only show or hide the panel with a click sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class Statistics : MonoBehaviour {

	public GameObject panelStatistic;
	public Text allRace;
	public Image[] positionImg;
	public Text[] positionText;
	public Image crashImg;
	public Image engineBlownImg;
	public Text crashText;
	public Text engineBlownText;
	public Text collisionText;
	public Image idealImg;
	public Image badImg;
	public Text idealText;
	public Text badText;
	public Text drift;

	void Start ()
	{
		Races ();

		Position ();

		CrashAndBlown ();

		CollisionCar ();

		Gears ();

		// Drift is shown as the saved number followed by " rp", e.g. 450 rp.
		drift.text = PlayerPrefs.GetInt ("StatisticDrift").ToString () + " rp".ToString ();
		PlayerPrefs.GetInt ("StatisticSlipStrim");
	}

	/// <summary>
	/// Each place bar shows its share of all four places. With 3 firsts, 1 second and none else,
	/// the sum is 4 and the bars fill 0.75, 0.25, 0 and 0. Both arrays need at least four entries.
	/// </summary>
	void Position ()
	{
		float all = Mathf.Max (1, PlayerPrefs.GetInt ("StatisticPositionFirst") +
	
			PlayerPrefs.GetInt ("StatisticPositionSecond") + 

			PlayerPrefs.GetInt ("StatisticPositionThird") + 
			        
			PlayerPrefs.GetInt ("StatisticPositionFourth"));

		// When no places are saved the sum counts as 1, so each bar fills 0 instead of NaN.
		positionImg [0].fillAmount = PlayerPrefs.GetInt ("StatisticPositionFirst") / all;
		positionImg [1].fillAmount = PlayerPrefs.GetInt ("StatisticPositionSecond") / all;
		positionImg [2].fillAmount = PlayerPrefs.GetInt ("StatisticPositionThird") / all;
		positionImg [3].fillAmount = PlayerPrefs.GetInt ("StatisticPositionFourth") / all;

		positionText [0].text = PlayerPrefs.GetInt ("StatisticPositionFirst").ToString ();
		positionText [1].text = PlayerPrefs.GetInt ("StatisticPositionSecond").ToString ();
		positionText [2].text = PlayerPrefs.GetInt ("StatisticPositionThird").ToString ();
		positionText [3].text = PlayerPrefs.GetInt ("StatisticPositionFourth").ToString ();
	}

	void Races ()
	{
		allRace.text = PlayerPrefs.GetInt ("StatisticAllRace").ToString ();
	}

	void CrashAndBlown ()
	{
		// Both bars are shares of crashes plus blown engines, floored at 1 to avoid dividing by
		// zero. 2 crashes and 6 blown engines fill 0.25 and 0.75.
		float all = Mathf.Max (1, PlayerPrefs.GetInt ("StatisticCrash") + PlayerPrefs.GetInt ("StatisticBlownEngine"));

		crashImg.fillAmount = PlayerPrefs.GetInt ("StatisticCrash") / all;
		engineBlownImg.fillAmount = PlayerPrefs.GetInt ("StatisticBlownEngine") / all;

		crashText.text = PlayerPrefs.GetInt ("StatisticCrash").ToString ();
		engineBlownText.text = PlayerPrefs.GetInt ("StatisticBlownEngine").ToString ();
	}

	void CollisionCar ()
	{
		collisionText.text = PlayerPrefs.GetInt ("StatisticCollision").ToString ();
	}

	void Gears ()
	{
		// Gear shifts are split the same way: 9 ideal and 1 bad fill 0.9 and 0.1.
		float all = Mathf.Max (1, PlayerPrefs.GetInt ("StatisticIdealShifting") + PlayerPrefs.GetInt ("StatisticBadShifting"));

		idealImg.fillAmount = PlayerPrefs.GetInt ("StatisticIdealShifting") / all;
		badImg.fillAmount = PlayerPrefs.GetInt ("StatisticBadShifting") / all;

		idealText.text = PlayerPrefs.GetInt ("StatisticIdealShifting").ToString ();
		badText.text = PlayerPrefs.GetInt ("StatisticBadShifting").ToString ();
	}

	public void PanelActive ()
	{
		panelStatistic.SetActive (true);
		SoundGarage.PlayButtonClick ();
	}

	public void Back ()
	{
		panelStatistic.SetActive (false);
		SoundGarage.PlayButtonClick ();
	}
}
