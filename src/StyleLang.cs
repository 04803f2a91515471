/*
 * Sets the localization language from the saved preference in the same way as the paint screen's
 * labels. After a one-second delay it writes translated words into two inspector-filled label
 * arrays: part names for the bottom panel, and status texts for the info panel. Each array slot
 * has a fixed word key, so the order of the Text references matters.
 */
using UnityEngine;
using UnityEngine.UI;

public class StyleLang : MonoBehaviour {

	public Text[] bottomPanel;
	public Text[] infoPanel;

	void Start () {
		// A missing preference reads as 0 and selects English; values other than 0 and 1 leave the
		// language unchanged.
		if(PlayerPrefs.GetInt("Localization") == 0){
			LocalizationManager.instance.SetLang("ENG");
		}
		if(PlayerPrefs.GetInt("Localization") == 1){
			LocalizationManager.instance.SetLang ("RUS");
		}
		// Until this delayed call runs, the labels keep whatever text they had in the scene.
		Invoke ("LangUpdate",1.0f);
	}
	void LangUpdate(){
		
		//=================BOTTOM PANEL==================//
		bottomPanel[0].text = LocalizationManager.instance.GetWord("TapToView");
		// bottomPanel must hold at least ten Text references; a shorter array throws an index
		// error here and the remaining labels are not set.
		bottomPanel[1].text = LocalizationManager.instance.GetWord("Rims");
		bottomPanel[2].text = LocalizationManager.instance.GetWord("Wing");
		bottomPanel[3].text = LocalizationManager.instance.GetWord("Backlight");
		bottomPanel[4].text = LocalizationManager.instance.GetWord("Number");
		bottomPanel[5].text = LocalizationManager.instance.GetWord("Hood");
		bottomPanel[6].text = LocalizationManager.instance.GetWord("FrontBumper");
		bottomPanel[7].text = LocalizationManager.instance.GetWord("RearBumper");
		bottomPanel[8].text = LocalizationManager.instance.GetWord("Skirt");
		bottomPanel[9].text = LocalizationManager.instance.GetWord("Exhaus");
	
		//=================INFOR PANEL==================//
		infoPanel[0].text = LocalizationManager.instance.GetWord("TextNotGold");
		// The info panel needs twenty entries, and many slots share the same three or four keys,
		// so several labels show identical text.
		infoPanel[1].text = LocalizationManager.instance.GetWord("Install");
		infoPanel[2].text = LocalizationManager.instance.GetWord("Install");
		infoPanel[3].text = LocalizationManager.instance.GetWord("Install");
		infoPanel[4].text = LocalizationManager.instance.GetWord("Exclusive");
		infoPanel[5].text = LocalizationManager.instance.GetWord("TextNotGold");
		infoPanel[6].text = LocalizationManager.instance.GetWord("Install");
		infoPanel[7].text = LocalizationManager.instance.GetWord("Exclusive");
		infoPanel[8].text = LocalizationManager.instance.GetWord("TextNotGold");
		infoPanel[9].text = LocalizationManager.instance.GetWord("Install");
		infoPanel[10].text = LocalizationManager.instance.GetWord("Install");
		infoPanel[11].text = LocalizationManager.instance.GetWord("Install");
		infoPanel[12].text = LocalizationManager.instance.GetWord("Install");
		infoPanel[13].text = LocalizationManager.instance.GetWord("Install");
		infoPanel[14].text = LocalizationManager.instance.GetWord("Exclusive");
		infoPanel[15].text = LocalizationManager.instance.GetWord("Install");
		infoPanel[16].text = LocalizationManager.instance.GetWord("TextNotGold");
		infoPanel[17].text = LocalizationManager.instance.GetWord("DefaultBacklight");
		infoPanel[18].text = LocalizationManager.instance.GetWord("TextNotGold");
		// This is the last required slot; a Text added past index 19 is never localized.
		infoPanel[19].text = LocalizationManager.instance.GetWord("Install");
		
	}
}
