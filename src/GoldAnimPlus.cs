using UnityEngine;

/// <summary>
/// The "+" over the garage's gold and money counters, played when a purchase is credited.
/// </summary>
public class GoldAnimPlus : MonoBehaviour {

	public static GoldAnimPlus instance;
	public GameObject plus;

	void Awake () {
		instance = this;
	}

	public void Animss () {
		GoldManager.UpdateGold ();
		MoneyManager.UpdateM ();
		plus.SetActive (true);
		Invoke ("Off", 1f);
	}

	void Off () {
		plus.SetActive (false);
	}
}
