using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Shows the player's money, kept in ZPlayerPrefs under Money, on the garage's money counter.
/// </summary>
public class MoneyManager : MonoBehaviour {

	public Text money;
	private static MoneyManager instance;

	void Awake () {
		instance = this;
	}

	void Start () {
		UpdateM ();
	}

	public static void UpdateM () {
		if (instance != null) {
			instance.money.text = ZPlayerPrefs.GetInt ("Money").ToString ();
		}
	}

	// Started after a purchase; the stored value is already written.
	public IEnumerator UpdateMoney () {
		UpdateM ();
		yield return null;
	}
}
