/*
 * Picks the shared localization language from a saved player preference when the object starts,
 * then one second later fills a fixed set of UI labels with words for that language.
 */
using UnityEngine;
using UnityEngine.UI;

public class PaintLang : MonoBehaviour {

    public Text[] lang;

    void Start () {
		// GetInt returns 0 when the key is missing, so a first run gets English; any stored value
		// besides 0 or 1 matches neither branch.
		if(PlayerPrefs.GetInt("Localization") == 0){
			LocalizationManager.instance.SetLang("ENG");
		}
		if(PlayerPrefs.GetInt("Localization") == 1){
			LocalizationManager.instance.SetLang ("RUS");
		}
		// Invoke finds the method by its name string, so renaming LangUpdate silently stops the
		// update.
		Invoke ("LangUpdate",1.0f);
	}
	void LangUpdate(){
        // Each index is bound to a word key, so the inspector array needs at least 14 entries in
        // this order.
        lang[0].text = LocalizationManager.instance.GetWord("View");
        lang[1].text = LocalizationManager.instance.GetWord("ColorPaint");
        lang[2].text = LocalizationManager.instance.GetWord("ColorPaint");
        lang[3].text = LocalizationManager.instance.GetWord("MirrorOff");
        lang[4].text = LocalizationManager.instance.GetWord("Mirror");
        lang[5].text = LocalizationManager.instance.GetWord("OneSide");
        lang[6].text = LocalizationManager.instance.GetWord("DoubleSide");
        lang[7].text = LocalizationManager.instance.GetWord("Paint");
        lang[8].text = LocalizationManager.instance.GetWord("OpenShop");
        lang[9].text = LocalizationManager.instance.GetWord("TextNotGold");
        lang[10].text = LocalizationManager.instance.GetWord("Text_1Vinils");
        lang[11].text = LocalizationManager.instance.GetWord("Text_2Vinils");
        lang[12].text = LocalizationManager.instance.GetWord("Yes");
        lang[13].text = LocalizationManager.instance.GetWord("No");

    }
}
