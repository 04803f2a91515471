using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The free race's bet. money is the player's money; the slider sets the bet, moneyCashLose, which
/// a lost race costs; a won race pays moneyCashWin, the opponents' stakes plus the bet. The race
/// button works only while the car has repair bars.
/// </summary>
public class RaceManager : MonoBehaviour {

	public static int cashMoney;
	public static int loseMoney;
	public int money;
	public int moneyCashWin;
	public int moneyCashLose;
	public Slider bet;
	public Text win;
	public Button race;

	void Start () {
		money = ZPlayerPrefs.GetInt ("Money");
		bet.maxValue = money;
		UpdateBotton ();
	}

	void Update () {
		moneyCashLose = (int)bet.value;
		moneyCashWin = RandomStartRace.money + moneyCashLose;
		win.text = moneyCashWin.ToString ();
	}

	public void UpdateBotton () {
		race.interactable = KeyCrash.CarOkRace ();
	}
}
