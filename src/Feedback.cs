/*
 * Drives a feedback panel. On start it sets the language from the saved preference and fills five
 * labels. Its buttons open the game's store page, compose a problem-report email with device
 * details, or close the panel. Each action plays the button click, and rating and mail also log an
 * analytics event.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;
public class Feedback : MonoBehaviour
{
    public string adressGame;
    public string email;
    public Text[] lang;

    void Start()
    {
        Analytics.CustomEvent("open panel rate game and send mail problems");

        // A saved value of 0, or no saved key (GetInt then returns 0), selects English and 1
        // selects Russian; any other value leaves the current language unchanged.
        if (PlayerPrefs.GetInt("Localization") == 0)
        {
            LocalizationManager.instance.SetLang("ENG");
        }

        if (PlayerPrefs.GetInt("Localization") == 1)
        {
            LocalizationManager.instance.SetLang("RUS");
        }

        Language();
        
    }

    void Language()
    {
        // Labels are filled by index, so lang needs at least five entries in exactly this order.
        lang[0].text = LocalizationManager.instance.GetWord("LikeGame");
        lang[1].text = LocalizationManager.instance.GetWord("ProblemsGame");
        lang[2].text = LocalizationManager.instance.GetWord("Back");
        lang[3].text = LocalizationManager.instance.GetWord("ToAssess");
        lang[4].text = LocalizationManager.instance.GetWord("SendMail");
    }

    public void RateGame()
    {
        Application.OpenURL(adressGame);
        SoundGarage.PlayButtonClick();
        Analytics.CustomEvent("rate game");
    }

    public void SendMail()
    {

        // Subject and body are URL-escaped so spaces and symbols in device names survive the
        // mailto link; the device fields are joined with double underscores.
        string mailto = string.Format("mailto:{0}?subject={1}&body={2}", email,
          WWW.EscapeURL("Problems"), 
          WWW.EscapeURL("Devices_info__" +
          "devicesModel_"+ SystemInfo.deviceModel +
          "__devicesName_" + SystemInfo.deviceName +
          "__devicesType_"+ SystemInfo.deviceType +
          "__memorySize_"+ SystemInfo.systemMemorySize +
          "__devicesSystem_"+ SystemInfo.operatingSystem +
          "__processorCount_"+ SystemInfo.processorCount));
        Application.OpenURL(mailto);
        SoundGarage.PlayButtonClick();
        Analytics.CustomEvent("send mail problems");
        

    }

    public void Back()
    {
        SoundGarage.PlayButtonClick();
        // Destroys the whole panel object rather than hiding it.
        Destroy(gameObject);
    }
}
