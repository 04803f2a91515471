using UnityEngine;

/// <summary>
/// The garage menu. StartScene stays false until LoadResourceLevel has faded the scene in.
/// </summary>
public class ButtonMenu : MonoBehaviour {

	public static ButtonMenu instance;
	public static bool StartScene;
	public GameObject marketGoldAndMoney;

	void Awake () {
		instance = this;
		StartScene = false;
	}

	public void OpenMarketGoldAndMoney () {
		marketGoldAndMoney.SetActive (true);
	}
}
