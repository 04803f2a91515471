// The garage's core: gold and money counters, sounds, words, menu, camera and building, the black fade-in,
// feedback, share, statistics, the free-gold panel, the daily reward and the repair bars.
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// Returns the same object so that a Make call can be wrapped inline. Components are already on
    /// the object when it is hidden.
    /// </summary>
    static GameObject Shut(GameObject go)
    {
        go.SetActive(false);
        return go;
    }

    /// <summary>A countdown's panel under parent, hidden, with its minute and second texts inside it.</summary>
    static GameObject TimePanel(Transform parent, out Text min, out Text sec)
    {
        // Only the panel is hidden. The min and sec texts are active but stay unseen until the
        // panel shows.
        GameObject panel = Shut(Make("panelTime", parent));
        min = Make("min", panel.transform, typeof(Text)).GetComponent<Text>();
        sec = Make("sec", panel.transform, typeof(Text)).GetComponent<Text>();
        return panel;
    }

    /// <summary>
    /// Runs first in LoadMenu, after Canvas gets its components, so the objects made here exist for
    /// the later parts.
    /// </summary>
    static partial void GarageCore()
    {
        Transform canvas = Obj("Canvas").transform;
        GameObject manager = Obj("ManagerScene");
        // Races later looks GoldManager up by type with InScene, so it has to be added here before
        // Races runs.
        manager.AddComponent<GoldManager>().gold = Make("Gold", canvas, typeof(Text)).GetComponent<Text>();
        manager.AddComponent<MoneyManager>().money = Make("Money", canvas, typeof(Text)).GetComponent<Text>();
        Make("SoundGarage", null, typeof(SoundGarage));
        Make("LocalizationManager", null, typeof(LocalizationManager));
        // Obj makes MarketGoldAndMoney at the root. ServerJobs fetches the same object and hides
        // it.
        Make("ButtonMenu", canvas, typeof(ButtonMenu)).GetComponent<ButtonMenu>().marketGoldAndMoney = Obj("MarketGoldAndMoney");

        GameObject camera = Obj("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<FrameRate>();
        MoveCamera move = camera.AddComponent<MoveCamera>();
        move.mixerMusic = Resources.Load<AudioMixer>("Audio/Music");
        move.mixerEffectCars = Resources.Load<AudioMixer>("Audio/EffectCars");
        Obj("GarageBuilding").AddComponent<GarageQuality>();

        LoadResourceLevel level = Make("LoadResourceLevel", null, typeof(LoadResourceLevel)).GetComponent<LoadResourceLevel>();
        // The Menu is hidden, and so are GarageLang, IconVideoFree and FreeGold, which sit under
        // it.
        level.canvas = Shut(Make("Menu", canvas));
        level._panelBlack = Make("PanelBlack", canvas, typeof(Image)).GetComponent<Image>();
        GarageLang lang = Make("GarageLang", level.canvas.transform, typeof(GarageLang)).GetComponent<GarageLang>();
        // Five labels are made, named Label_0 to Label_4.
        lang.lang = new Text[5];
        for (int i = 0; i < lang.lang.Length; i++)
            lang.lang[i] = Make("Label_" + i, lang.transform, typeof(Text)).GetComponent<Text>();
        Make("IconVideoFree", level.canvas.transform, typeof(IconVideoFree));

        Feedback feedback = Make("Feedback", canvas, typeof(Feedback)).GetComponent<Feedback>();
        feedback.adressGame = "https://play.google.com/store/apps/details?id=com.gamestudio.example";
        feedback.email = "support@gamestudio.example";
        // Settings finds this panel by name under Canvas with Find, so its name and parent must
        // stay as they are. AutoScroll's panel is its own object.
        GameObject developers = Shut(Make("PanelDeveloper", canvas, typeof(AutoScroll)));
        developers.GetComponent<AutoScroll>().panel = developers;
        Make("Share", canvas, typeof(Share));
        Statistics statistics = Make("Statistics", canvas, typeof(Statistics)).GetComponent<Statistics>();
        statistics.panelStatistic = Shut(Make("PanelStatistic", statistics.transform));
        Make("PaintLang", canvas, typeof(PaintLang));
        Make("StyleLang", canvas, typeof(StyleLang));
        TutarialMyRace tutorial = Make("TutorialMyRace", canvas, typeof(TutarialMyRace)).GetComponent<TutarialMyRace>();
        tutorial.panel = new GameObject[4];
        // Only Page_1 starts shown. Page_2 to Page_4 are hidden.
        for (int i = 0; i < 4; i++)
            tutorial.panel[i] = i == 0 ? Make("Page_1", tutorial.transform) : Shut(Make("Page_" + (i + 1), tutorial.transform));

        // In the menu, so it starts when the menu opens.
        FreeGold free = Make("FreeGold", level.canvas.transform, typeof(FreeGold)).GetComponent<FreeGold>();
        // PrizeWheel and FreeGold reference each other, so the wheel gets its link right after it
        // is made.
        free.panelRandom = Shut(Make("panelRandom", free.transform, typeof(PrizeWheel)));
        free.panelRandom.GetComponent<PrizeWheel>().freeGold = free;
        free.buttonVideo = Shut(Make("buttonVideo", free.transform));
        // The out parameters write straight into free's min and sec fields.
        free.panelTime = TimePanel(free.transform, out free.min, out free.sec);

        KeyCrash key = Make("KeyCrash", canvas, typeof(KeyCrash)).GetComponent<KeyCrash>();
        key.handle = Shut(Make("handle", key.transform));
        Make("EveryDay", null, typeof(EveryDay));
    }
}
