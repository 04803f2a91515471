/*
 * Runs a repair panel that spends 10 gold to fully repair the car in the current slot. Start sets
 * the language, shows the gold button only when the balance covers the cost, and fills in the
 * texts. GoldREpair then refreshes the displays for garage, race or map-race context and closes
 * the panel after half a second.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Analytics;
using UnityEngine.UI;
public class PanelRepair : MonoBehaviour
{
    public GameObject butGoldRepair;

    public bool myRace;
    public GoldManager goldManager;
    public KeyCrash keyCrash;
    public VideoRestart videoRestart;
    public MyRaceButton myRaceBut;
    public TurnamentManager turnament;
    public Text[] textLang;

    void Start()
    {
        // Called before _Start so that the Gold read goes through the initialized ZPlayerPrefs.
        ZPlayerPrefs.Initialize("PREFS_PASSWORD_PLACEHOLDER", "PREFS_SALT_PLACEHOLDER");
        if (ManagerGarage.garage)
        {
            // Only 0 (ENG) and 1 (RUS) set a language, and only in the garage; any other stored
            // value leaves the language unchanged.
            if (PlayerPrefs.GetInt("Localization") == 0)
            {
                LocalizationManager.instance.SetLang("ENG");
            }
            if (PlayerPrefs.GetInt("Localization") == 1)
            {
                LocalizationManager.instance.SetLang("RUS");
            }
        }

        _Start();
        UpdateLang();
    }
  
    public void _Start()
    {
        // The threshold matches the 10 gold that GoldREpair deducts: a balance of 9 hides the
        // button, and 10 shows it.
        if (ZPlayerPrefs.GetInt("Gold")>=10)
        {
            butGoldRepair.SetActive(true);
        }
        else
        {
            butGoldRepair.SetActive(false);
        }
    }
 
    public void GoldREpair()
    {
        // Time is resumed so that the 0.5-second Invoke timers below, which run on scaled time,
        // can fire.
        Time.timeScale = 1;
        ZPlayerPrefs.SetInt("Gold", ZPlayerPrefs.GetInt("Gold")-10);
        KeyCrash.FullKeyCrash(PlayerPrefs.GetInt("CurrentSlot"));
        if (ManagerGarage.garage)
        {
            if (myRace==false)
            {
                GoldManager.UpdateGold();
                keyCrash.UpdateKey();
            }
            Analytics.CustomEvent("repair car in garage gold", new Dictionary<string, object>());
        }
        else
        {
            if (myRace == false)
            {
                videoRestart.UpdateButton();
            }
            // In a race, backRace hides the panel and pauses time again after the delay.
            Invoke("backRace", 0.5f);
            Analytics.CustomEvent("repair car in race gold", new Dictionary<string, object>());
        }

        // The map-race refreshes run in addition to the garage or race branch above.
        if (myRace)
        {
            myRaceBut.UpdateCrash();
            turnament.UpdateKey();
            StoryRace.instance.UpdateKey();
            GameObject.Find("MyRace").GetComponent<HardRaceManager>().UpdateKey();
            Analytics.CustomEvent("repair car in map race gold", new Dictionary<string, object>());
        }
        Invoke("Back", 0.5f);
    }
    public void Back()
    {
        gameObject.SetActive(false);
    }
    void backRace()
    {
        gameObject.SetActive(false);
        Time.timeScale = 0;
    }
    void UpdateLang()
    {
        if (ManagerGarage.garage)
        {
            // Expects at least five Text entries, filled in slot order.
            textLang[0].text = LocalizationManager.instance.GetWord("ViewVideo");
            textLang[1].text = LocalizationManager.instance.GetWord("Full");
            textLang[2].text = LocalizationManager.instance.GetWord("Repair");
            textLang[3].text = LocalizationManager.instance.GetWord("Repair");
            textLang[4].text = LocalizationManager.instance.GetWord("Back");
        }
    }
}
