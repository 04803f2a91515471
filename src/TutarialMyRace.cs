/*
 * Shows a four-page tutorial. Start picks the language from the saved Localization value (0
 * English, 1 Russian, any other keeps the current one) and fills four texts. Each Next call hides
 * every page and shows the next one, and the fourth call destroys the object.
 */
using UnityEngine;
using UnityEngine.UI;
public class TutarialMyRace : MonoBehaviour {
	int x = 0;
	public GameObject[] panel;
	public Text[] lang;

  void Start(){ 

  	    if(PlayerPrefs.GetInt ("Localization") == 0)
		{
			LocalizationManager.instance.SetLang ("ENG");
		}

		if(PlayerPrefs.GetInt ("Localization") == 1)
		{
			LocalizationManager.instance.SetLang ("RUS");
		}

	  	Language();
  }

  void Language(){ 

  lang[0].text = LocalizationManager.instance.GetWord("MyRaceTutorial_1");
  lang[1].text = LocalizationManager.instance.GetWord("MyRaceTutorial_2");
  lang[2].text = LocalizationManager.instance.GetWord("MyRaceTutorial_3");
  lang[3].text = LocalizationManager.instance.GetWord("MyRaceTutorial_4");
  }


/// <summary>
/// x rises only after the checks, so each call moves one step: calls 1 to 3 show pages 1 to 3 and
/// call 4 destroys. The panel array needs at least four entries.
/// </summary>
public void Next () {

		if(x == 0)
		{
			for (int i = 0; i < panel.Length; i++)
			{
				panel[i].SetActive(false);
			}
			panel[1].SetActive(true);
		}

		if(x == 1)
		{
			for (int i = 0; i < panel.Length; i++)
			{
				panel[i].SetActive(false);
			}
			panel[2].SetActive(true);
		}
		if(x == 2)
		{
			for (int i = 0; i < panel.Length; i++)
			{
				panel[i].SetActive(false);
			}
			panel[3].SetActive(true);
		}
		if(x == 3)
		{
			
				Destroy(gameObject);
			
		}
		x++;
}

}
