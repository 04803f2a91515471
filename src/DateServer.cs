/*
 * Fetches the hour and day from a remote time service and clears two bonus flags, "*2" and
 * "x2Repair", once seven days have passed since they were stamped. Start checks connectivity by
 * comparing a response body to a fixed marker, and only on a match launches the expiry check for
 * each flag set to 1. SetTimeReputations and SetTime stamp the current server hour and day for
 * those flags, giving the checks their start point. Requests are awaited one at a time, hour
 * before day.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class DateServer : MonoBehaviour
{
	private string internetActive = "http://time-server.example/api/inet.php";
	private string urlHour = "http://time-server.example/api/serverHour.php";
	private string urlDay = "http://time-server.example/api/serverDay.php";
	public int hour;
	public int day;
	public bool isConnected;
	/// <summary>
	/// Set in Awake; the static SetTime methods go through it, so a DateServer must have woken
	/// first.
	/// </summary>
	public static DateServer instance;

	void Awake ()
	{
		instance = this;
	}

	private IEnumerator Start ()
	{
		ZPlayerPrefs.Initialize ("PREFS_PASSWORD_PLACEHOLDER", "PREFS_SALT_PLACEHOLDER");
		// Check if internet active
		WWW activeWWW = new WWW (internetActive);

		yield return activeWWW;

		if (activeWWW.text == "inetTrue") {

			if (ZPlayerPrefs.GetInt ("*2") == 1) {
				StartCoroutine (X2Rp ());
			}
			if (ZPlayerPrefs.GetInt ("x2Repair") == 1) {
				StartCoroutine (X2Repair ());
			}

			isConnected = true;
			Analytics.CustomEvent ("internet active true", new Dictionary<string, object> ());
		} else {
			isConnected = false;
			Analytics.CustomEvent ("internet active false", new Dictionary<string, object> ());
		}


	}

	public static void SetTime ()
	{
		instance.StartCoroutine (instance.SetTimeRepair ());
	}

	public static void SetTimeReputations ()
	{
		instance.StartCoroutine (instance.SetTimeRp ());
	}

	/// <summary>
	/// Both responses must be plain integers; otherwise int.Parse throws and nothing is saved.
	/// </summary>
	public IEnumerator SetTimeRp ()
	{
		WWW wwwHour = new WWW (urlHour);
		yield return wwwHour;

		WWW wwwDay = new WWW (urlDay);
		yield return wwwDay;

		hour = int.Parse (wwwHour.text);
		day = int.Parse (wwwDay.text);

		ZPlayerPrefs.SetInt ("HourServerTimeX2Rp", hour);
		ZPlayerPrefs.SetInt ("DayServerTimeX2Rp", day);

	}

	public IEnumerator SetTimeRepair ()
	{
		WWW wwwHour = new WWW (urlHour);
		yield return wwwHour;

		WWW wwwDay = new WWW (urlDay);
		yield return wwwDay;

		hour = int.Parse (wwwHour.text);
		day = int.Parse (wwwDay.text);



		ZPlayerPrefs.SetInt ("HourServerTimeX2Repair", hour);
		ZPlayerPrefs.SetInt ("DayServerTimeX2Repair", day);

	}

	/// <summary>
	/// Clears "*2" once server time passes the stamp plus seven days: with a stamp of day 10 hour
	/// 14, day 18 clears it, day 17 hour 15 clears it, day 17 hour 14 keeps it. No yield lies
	/// between parsing and comparing, so X2Repair, which writes the same fields, cannot change them
	/// in between.
	/// </summary>
	IEnumerator X2Rp ()
	{
		WWW wwwHour = new WWW (urlHour);
		yield return wwwHour;

		WWW wwwDay = new WWW (urlDay);
		yield return wwwDay;

		hour = int.Parse (wwwHour.text);
		day = int.Parse (wwwDay.text);

		if (day > ZPlayerPrefs.GetInt ("DayServerTimeX2Rp") + 7) {
			ZPlayerPrefs.SetInt ("*2", 0);
		}


		if (day == ZPlayerPrefs.GetInt ("DayServerTimeX2Rp") + 7 && hour > ZPlayerPrefs.GetInt ("HourServerTimeX2Rp")) {
			ZPlayerPrefs.SetInt ("*2", 0);
		}
	}

	/// <summary>
	/// Same rule as X2Rp, applied to "x2Repair" and its own stamp keys.
	/// </summary>
	IEnumerator X2Repair ()
	{
		WWW wwwHour = new WWW (urlHour);
		yield return wwwHour;

		WWW wwwDay = new WWW (urlDay);
		yield return wwwDay;

		hour = int.Parse (wwwHour.text);
		day = int.Parse (wwwDay.text);

		if (day > ZPlayerPrefs.GetInt ("DayServerTimeX2Repair") + 7) {
			ZPlayerPrefs.SetInt ("x2Repair", 0);
		}

		if (day == ZPlayerPrefs.GetInt ("DayServerTimeX2Repair") + 7 && hour > ZPlayerPrefs.GetInt ("HourServerTimeX2Repair")) {
			ZPlayerPrefs.SetInt ("x2Repair", 0);
		}
	}
}
