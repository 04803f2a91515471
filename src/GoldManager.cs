using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the player's gold, kept in ZPlayerPrefs under Gold, on the garage's gold counter.
/// </summary>
public class GoldManager : MonoBehaviour {

	public Text gold;
	private static GoldManager instance;

	void Awake () {
		instance = this;
	}

	void Start () {
		UpdateGold ();
	}

	public static void UpdateGold () {
		if (instance != null) {
			instance.gold.text = ZPlayerPrefs.GetInt ("Gold").ToString ();
		}
	}
}
