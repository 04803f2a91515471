using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// The level prize panel that RpManager opens once for each reputation level. It pays gold or money, picked
/// at random and growing with the level, and closes itself.
/// </summary>
public class RandomPrize : MonoBehaviour {

	public int lvl;
	public Text textLvl;
	public int goldLvl = 5;
	public int moneyLvl = 2000;

	IEnumerator Start () {
		// lvl is set right after Instantiate, so it is read here and not in Awake.
		textLvl.text = lvl.ToString ();
		if (Random.Range (0, 2) == 0) {
			ZPlayerPrefs.SetInt ("Gold", ZPlayerPrefs.GetInt ("Gold") + lvl * goldLvl);
			GoldManager.UpdateGold ();
			BuyOk.instance.PlayCalculateGold (lvl * goldLvl);
		} else {
			ZPlayerPrefs.SetInt ("Money", ZPlayerPrefs.GetInt ("Money") + lvl * moneyLvl);
			MoneyManager.UpdateM ();
			BuyOk.instance.PlayCalculateMoney (lvl * moneyLvl);
		}
		yield return new WaitForSeconds (3f);
		Destroy (gameObject);
	}
}
