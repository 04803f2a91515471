using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The interface words in English (ENG) and Russian (RUS), read from Resources/Localization:
/// one line a key, "key TAB English TAB Russian". A key without a word shows as itself.
/// </summary>
public class LocalizationManager : MonoBehaviour {

	public static LocalizationManager instance;
	public static bool langss;
	private Dictionary<string, string> words = new Dictionary<string, string> ();

	void Awake () {
		instance = this;
		SetLang ("ENG");
	}

	public void SetLang (string lang) {
		int column = lang == "RUS" ? 2 : 1;
		TextAsset file = Resources.Load ("Localization", typeof(TextAsset)) as TextAsset;
		words.Clear ();
		foreach (string line in file.text.Split ('\n')) {
			string[] parts = line.TrimEnd ('\r').Split ('\t');
			if (parts.Length > column) {
				words [parts [0]] = parts [column];
			}
		}
	}

	public string GetWord (string key) {
		string word;
		return words.TryGetValue (key, out word) ? word : key;
	}
}
