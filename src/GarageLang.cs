using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The garage menu's labels, one word key for each Text in lang.
/// </summary>
public class GarageLang : MonoBehaviour {

	public Text[] lang;
	string[] keys = { "Race", "Paint", "Repair", "Setting", "OpenShop" };
	private static GarageLang instance;

	void Awake () {
		instance = this;
	}

	void Start () {
		if (PlayerPrefs.GetInt ("Localization") == 1) {
			LocalizationManager.instance.SetLang ("RUS");
		}
		UpdateLang ();
	}

	public static void UpdateLang () {
		if (instance != null) {
			for (int i = 0; i < instance.keys.Length; i++) {
				instance.lang [i].text = LocalizationManager.instance.GetWord (instance.keys [i]);
			}
		}
	}
}
