/*
 * Shows a daily reward panel and pays it out once. Start picks the language from the plain
 * PlayerPrefs key Localization and fills the labels; Ok adds gold and money to the ZPlayerPrefs
 * balances, refreshes their managers, advances the day counter, calls EveryDay.SetTime and
 * destroys the panel 0.3 s later.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;

public class DayMoney : MonoBehaviour
{
	public int gold;
	public int money;
	public int day;
	public Text goldT;
	public Text moneyT;
	public Text dayT;

	public Text[] lang;

	void Start ()
	{
		ZPlayerPrefs.Initialize ("PREFS_PASSWORD_PLACEHOLDER", "PREFS_SALT_PLACEHOLDER");
		// Only 0 and 1 switch the language; any other value leaves the manager's current one.
		if (PlayerPrefs.GetInt ("Localization") == 0) { 
			LocalizationManager.instance.SetLang ("ENG");
		}
		if (PlayerPrefs.GetInt ("Localization") == 1) {
			LocalizationManager.instance.SetLang ("RUS");
		}


		goldT.text = gold.ToString ();
		moneyT.text = money.ToString ();

		UpdateLang ();
	}

	public void Ok ()
	{
		// A second tap before the panel is gone pays nothing.
		if (IsInvoking ("Off")) return;
		ZPlayerPrefs.SetInt ("Gold", ZPlayerPrefs.GetInt ("Gold") + gold);
		ZPlayerPrefs.SetInt ("Money", ZPlayerPrefs.GetInt ("Money") + money);
		GoldManager.UpdateGold ();
		MoneyManager.UpdateM ();
		SoundGarage.PlayButtonClick ();
		SoundGarage.PlaySoundGold ();


		// The day counter lives in plain PlayerPrefs while balances use ZPlayerPrefs; the new
		// value also names the analytics event, such as "Award day3".
		PlayerPrefs.SetInt ("Day", PlayerPrefs.GetInt ("Day") + 1);
		EveryDay.SetTime ();
		Analytics.CustomEvent ("Award day" + PlayerPrefs.GetInt ("Day"), new Dictionary<string, object> ());
		Invoke ("Off", 0.3f);
	}

	void Off ()
	{
		Destroy (gameObject);
	}

	/// <summary>
	/// Needs lang to hold at least two Text entries; the day number follows the localized word with
	/// no separator.
	/// </summary>
	void UpdateLang ()
	{
		lang [0].text = LocalizationManager.instance.GetWord ("EveryAward");
		dayT.text = LocalizationManager.instance.GetWord ("Day") + day.ToString ();
		lang [1].text = LocalizationManager.instance.GetWord ("Get");
	}


}
