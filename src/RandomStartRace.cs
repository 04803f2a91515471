/*
 * Builds a random race offer when the scene starts and passes its settings to the track scene.
 * Start picks reward ranges from RpManager.lvlPlayer and rolls a traffic tier and an enemy tier,
 * which tutorial progress in PlayerPrefs can override. It then enables the matching traffic and
 * enemy objects, rolls three rewards and three racer names, and shows them in UI texts. Each
 * public StartRace method delays via Invoke, then a loader copies the tiers and RaceManager
 * win/lose amounts into static fields and loads a scene. Start must run first, because the loaders
 * read trafficLevel, enemyLevel and raceManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class RandomStartRace : MonoBehaviour 
{
    /// <summary>
    /// Static copies of the rolled tiers, set only by the loaders so the next scene can read them.
    /// </summary>
    public static int lvlTraffic;
    int trafficLevel;
    public static int lvlEnemy;
    int enemyLevel;

    public static int money;
    public int money_1;
    public int money_2;
    public int money_3;
    public Text totalMoney;

    //Противники:
    public GameObject en_1;
    public GameObject en_2;
    public GameObject en_3;
    //Трафик:
    public GameObject tr_1;
    public GameObject tr_2;
    public GameObject tr_3;
    //Текст врагов:
    public Text enemy1;
    public Text enemy2;
    public Text enemy3;

    RaceManager raceManager;
    public MyRaceButton button;

    public string[] nameRacers;
    public Text racer_1;
    public Text racer_2;
    public Text racer_3;

    int randomName;
    int randomName2;
    int randomName3;

    int minLow;
    int maxLow;
    int minMedium;
    int maxMedium;
    int minHight;
    int maxHight;
    /// <summary>
    /// Zeroes the statics and rewards whenever this object is created, so they read 0 until Start
    /// and a loader fill them.
    /// </summary>
    void Awake()
    {
        lvlTraffic = 0;
        lvlEnemy = 0;

        money = 0;
        money_1 = 0;
        money_2 = 0;
        money_3 = 0;
    }
	// Use this for initialization
	void Start ()
    {
        // Level brackets are ≤7, 8–13, 14–17, 18–21, 22–27 and >27, and each tier's max equals the
        // next tier's min. Integer Random.Range excludes the max, so level 10 gives low rewards of
        // 80 to 129.
        if (RpManager.lvlPlayer <= 7)
        {
            minLow = 50; maxLow = 100;
            minMedium = 100; maxMedium = 200;
            minHight = 200; maxHight = 300;
        }
        if (RpManager.lvlPlayer > 7 && RpManager.lvlPlayer <= 13)
        {
            minLow = 80; maxLow = 130;
            minMedium = 130; maxMedium = 230;
            minHight = 230; maxHight = 330;
        }
        if (RpManager.lvlPlayer > 13 && RpManager.lvlPlayer <= 17)
        {
            minLow = 110; maxLow = 160;
            minMedium = 160; maxMedium = 260;
            minHight = 260; maxHight = 360;
        }
        if (RpManager.lvlPlayer > 17 && RpManager.lvlPlayer <= 21)
        {
            minLow = 170; maxLow = 220;
            minMedium = 220; maxMedium = 320;
            minHight = 320; maxHight = 420;
        }
        if (RpManager.lvlPlayer > 21 && RpManager.lvlPlayer <= 27)
        {
            minLow = 230; maxLow = 290;
            minMedium = 290; maxMedium = 390;
            minHight = 390; maxHight = 490;
        }
        if (RpManager.lvlPlayer > 27)
        {
            minLow = 290; maxLow = 390;
            minMedium = 390; maxMedium = 490;
            minHight = 490; maxHight = 590;
        }


        raceManager = GetComponent<RaceManager>();
    	
		// Integer Random.Range(0, 3) yields 0, 1 or 2.
		trafficLevel = Random.Range(0, 3);

        // GetInt returns 0 for a missing key, so a fresh profile always gets the lowest traffic
        // tier.
        if (PlayerPrefs.GetInt("FirstRaceTutorialInMyRace") == 0)
        {
            trafficLevel = 0;
        }

		// Tiers are cumulative: tier 2 enables all three traffic objects, and objects not enabled
		// keep their scene state.
		if (trafficLevel == 0)
		{
            tr_1.SetActive(true);
		}

		if (trafficLevel == 1)
		{
            tr_1.SetActive(true);
            tr_2.SetActive(true);
		}

		if (trafficLevel == 2)
		{
            tr_1.SetActive(true);
            tr_2.SetActive(true);
            tr_3.SetActive(true);
		}

        enemyLevel = Random.Range(0, 3);
        // The checks run from loosest to strictest, so the last match wins. A value of 9 sets 2,
        // then 1, giving 1, and 11 gives 2. Only values above 11 keep the random roll.
        if (PlayerPrefs.GetInt("FirstRaceTutorialInMyRace") <= 11)
        {
            enemyLevel = 2;
        }
        if (PlayerPrefs.GetInt("FirstRaceTutorialInMyRace") <= 10)
        {
            enemyLevel = 1;
        }
        if (PlayerPrefs.GetInt("FirstRaceTutorialInMyRace") <= 7)
        {
            enemyLevel = 0;
        }

        if (enemyLevel == 0)
        {
            // All three rewards use the same tier even when fewer enemies are enabled.
            money_1 = Random.Range(minLow, maxLow); money_2 = Random.Range(minLow, maxLow); money_3 = Random.Range(minLow, maxLow);
            en_1.SetActive(true);
        }
        if (enemyLevel == 1)
        {
            money_1 = Random.Range(minMedium, maxMedium); money_2 = Random.Range(minMedium, maxMedium); money_3 = Random.Range(minMedium, maxMedium);
            en_1.SetActive(true);
            en_2.SetActive(true);
        }
        if (enemyLevel == 2)
        {
            money_1 = Random.Range(minHight, maxHight); money_2 = Random.Range(minHight, maxHight); money_3 = Random.Range(minHight, maxHight);
            en_1.SetActive(true);
            en_2.SetActive(true);
            en_3.SetActive(true);
        }

        // For example, the high tier at level ≤7 rolls 200 to 299 each, for a total of 600 to 897.
        money = money_1 + money_2 + money_3;
        totalMoney.text = money.ToString();

         // Indices may collide here; the branches below reroll the later names until all three
         // differ.
         randomName = UnityEngine.Random.Range(0, nameRacers.Length);
         randomName2 = UnityEngine.Random.Range(0, nameRacers.Length);
         randomName3 = UnityEngine.Random.Range(0, nameRacers.Length);
        racer_1.text = nameRacers[randomName].ToString();
        if (randomName2 != randomName)
        {
            racer_2.text = nameRacers[randomName2].ToString();
        }
        else
        {
            while (randomName2 == randomName)
                randomName2 = UnityEngine.Random.Range(0, nameRacers.Length);
            racer_2.text = nameRacers[randomName2].ToString();
        }
        if (randomName3 != randomName && randomName3 != randomName2)
        {
            racer_3.text = nameRacers[randomName3].ToString();
        }
        else
        {
            // nameRacers needs at least three entries for this loop to end.
            while (randomName3 == randomName || randomName3 == randomName2)
                randomName3 = UnityEngine.Random.Range(0, nameRacers.Length);
            racer_3.text = nameRacers[randomName3].ToString();
        }




        enemy1.text = money_1.ToString();
        enemy2.text = money_2.ToString();
        enemy3.text = money_3.ToString();
	}

    //Городу Фиксеры:
    public void StartRaceCity()
    {
        // City schedules s after another 1.3 s, so the scene loads about 2.3 s after the click.
        // The black panel is shown immediately.
        Invoke("City", 1f);

        button.PanelBlack();
    }

    void City()
    {
        Invoke("s", 1.3f);
    }
    void s()
    {
        // The statics are set in the same call right after the load starts, before the new scene's
        // scripts run.
        Application.LoadLevelAsync ("LoadCity");
        lvlTraffic = trafficLevel;
        lvlEnemy = enemyLevel;

		// The win and lose amounts come from the RaceManager on this same GameObject, fetched in
		// Start.
		RaceManager.cashMoney = raceManager.moneyCashWin;
		RaceManager.loseMoney = raceManager.moneyCashLose;
		ButtonMenu.StartScene = true;
    }

    public void StartRaceCity2()
    {
        // Loads the reversed city route after 1.3 s without calling PanelBlack, unlike
        // StartRaceCity.
        Invoke("sR", 1.3f);
    }
    void sR()
    {
        Application.LoadLevelAsync("LoadCityReverce");
        lvlTraffic = trafficLevel;
        lvlEnemy = enemyLevel;

        RaceManager.cashMoney = raceManager.moneyCashWin;
        RaceManager.loseMoney = raceManager.moneyCashLose;
        ButtonMenu.StartScene = true;
    }




    //Мосту Фиксеры:
    public void StartRaceBridge()
    {
        Invoke("b", 1.3f);
    }  

    void b()
    {
        // Follows the same copy-and-load steps as s, for the bridge scene.
        Application.LoadLevelAsync("LoadBridge");
        lvlTraffic = trafficLevel;
        lvlEnemy = enemyLevel;

        RaceManager.cashMoney = raceManager.moneyCashWin;
        RaceManager.loseMoney = raceManager.moneyCashLose;
        ButtonMenu.StartScene = true;
    }  



    //Складу Фиксеры:
    public void StartRaceWarehouse()
    {
        Invoke("w", 1.3f);
    }

    void w()
    {
        // Follows the same steps for the warehouse scene, whose name starts with a lowercase
        // letter.
        Application.LoadLevelAsync("loadWarehouse");
        lvlTraffic = trafficLevel;
        lvlEnemy = enemyLevel;

        RaceManager.cashMoney = raceManager.moneyCashWin;
        RaceManager.loseMoney = raceManager.moneyCashLose;
        ButtonMenu.StartScene = true;
    }
}
