/*
 * Runs the garage menu for sponsor races. The races fall into five part categories (engine, turbo,
 * tires, nitro, cooling), with five engine races and six in each other category. OpenPanel shows
 * the menu and reads the car's SaveParametrs from the CarSave-tagged object. It enables the race
 * buttons only when a Player-tagged object exists and KeyCrash.CarOkRace() returns true. The
 * Open*Panel methods use that cached SaveParametrs to show each race as completed, startable, or
 * still needing a part. Each *_Start method records the chosen race in public static fields and
 * schedules Scene, which loads a random map 1.5 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class SponsorshipRace : MonoBehaviour {
    /// <summary>
    /// sponsorship turns true whenever any *_Start method runs, and Start resets it. This class
    /// only ever sets sponsorshipWin to false, in Start. Both are static, so their values survive
    /// the level load that Scene begins, unlike instance fields, which go away with this object.
    /// </summary>
    public static bool sponsorshipWin, sponsorship = false;
    /// <summary>
    /// The race chosen in each category, as the race number: 0 means none, 1 to 5 for engine and 1
    /// to 6 for the others. Each *_Start method sets only its own category's field, so the other
    /// four stay at the 0 that Start wrote.
    /// </summary>
    public static int engineRace, turboRace, tiresRace, nitroRace, coolingRace;
    /// <summary>
    /// panelSponsorRace is the outer menu, opened by OpenPanel and hidden by Close. The five
    /// category panels open over it, and backRace is the shared back control that each Open*Panel
    /// shows and BackSelectRace hides.
    /// </summary>
    public GameObject panelSponsorRace, panelEngine, backRace, panelTurbo, panelTires, panelNitro, panelCooling;
    /// <summary>
    /// Parallel arrays per category, indexed by race number minus one. Complited marks a finished
    /// race, Need shows the part requirement, and Button is the start control. The engine arrays
    /// need at least 5 entries and the others at least 6, because the Open*Panel methods index them
    /// with fixed numbers.
    /// </summary>
    public GameObject[] engineComplited, engineNeed, engineButton, turboComplited, turboNeed, turboButton, tiresComplited, tiresNeed, tiresButton, nitroComplited, nitroNeed, nitroButton,
                       coolingComplited, coolingNeed, coolingButton;
    /// <summary>
    /// Toggled as a group by OpenPanel; any length works, including an empty array.
    /// </summary>
    public Button[] buttonRace;
    SaveLoadMenu saveLoad;
    /// <summary>
    /// Assigned only in OpenPanel, and only when a Player-tagged object is found. Every Open*Panel
    /// method reads its fields, so those methods depend on OpenPanel having found a player first.
    /// </summary>
    SaveParametrs saves;
    int mapLenght = 3;
    /// <summary>
    /// Set by Scene from Random.Range. It is a field rather than a local, so when neither map
    /// option applies it keeps the value from the previous call, which is 0 the first time.
    /// </summary>
    int map;
    /// <summary>
    /// lang must hold at least 63 Text entries in the fixed order Language writes (titles, then
    /// data/install pairs per race). complited and race are filled in loops, so any length works.
    /// </summary>
    public Text[] lang, complited, race;

    /// <summary>
    /// Runs once when this component starts. It clears the shared static race selection so values
    /// left by an earlier race do not carry into this visit, then applies the saved language.
    /// </summary>
    void Start()
    {
        sponsorship = false;
        sponsorshipWin = false;
        engineRace = 0;
        turboRace = 0;
        tiresRace = 0;
        nitroRace = 0;
        coolingRace = 0;
        // Gets the SaveLoadMenu on the same GameObject.
        saveLoad = GetComponent<SaveLoadMenu>();
        // PlayerPrefs.GetInt returns 0 when the key is missing, so a player with no saved choice
        // gets ENG. Any stored value other than 0 or 1 makes neither call, leaving the language as
        // it was.
        if (PlayerPrefs.GetInt("Localization") == 0)
        {
            LocalizationManager.instance.SetLang("ENG");
        }

        if (PlayerPrefs.GetInt("Localization") == 1)
        {
            LocalizationManager.instance.SetLang("RUS");
        }

        // Invoke looks the method up by its name string, so renaming Language breaks this call
        // with no compiler error. The texts are filled two seconds later; until then they show
        // whatever the scene gave them.
        Invoke("Language", 2.0f);
    }

    /// <summary>
    /// Opens the outer menu and decides whether races can be started. All race buttons are set the
    /// same way: interactable only when a player car exists and KeyCrash.CarOkRace() returns true,
    /// otherwise all are disabled.
    /// </summary>
    public void OpenPanel()
    {
        panelSponsorRace.SetActive(true);
        // FindGameObjectWithTag returns null when no active object has the tag. In that case saves
        // is not refreshed and every race button is disabled.
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        if (player != null)
        {
            // The car's saved progress lives on the CarSave-tagged object, not on the player
            // object. The reference is cached in saves for the category panels opened afterwards.
            GameObject save = GameObject.FindGameObjectWithTag("CarSave");
            saves = save.GetComponent<SaveParametrs>();
            // The car check comes from KeyCrash; this method only applies its true/false result to
            // every button in buttonRace.
            if (KeyCrash.CarOkRace())
            {
                for (int i = 0; i < buttonRace.Length; i++)
                {
                    buttonRace[i].interactable = true;
                }
            }

            else
            {
                for (int i = 0; i < buttonRace.Length; i++)
                {
                    buttonRace[i].interactable = false;
                }
            }
        }
        else
        {
            // With no player car, the panel still opens but no race can be started.
            for (int i = 0; i < buttonRace.Length; i++)
            {
                buttonRace[i].interactable = false;
            }
        }

        // Each public handler here ends with the same click sound, whichever branch ran.
        SoundGarage.PlayButtonClick();
    }

    /// <summary>
    /// Sets each of the five engine slots to one of three states. Slot k shows Button when
    /// sponsorEngine_k is 0 and saves.engine equals k. It shows Need when sponsorEngine_k is 0 and
    /// the engine differs. It shows Complited when sponsorEngine_k is nonzero. Example: with engine
    /// == 3, slot 3 is startable while slots 2 and 4 show Need. So at most one unfinished engine
    /// race is startable at a time.
    /// </summary>
    public void OpenEnginePanel()
    {
        panelEngine.SetActive(true);
        backRace.SetActive(true);

        //1
        if (saves.sponsorEngine_1 == 0)
        {
            // This is an exact match, not a minimum: engine level 4 does not unlock slot 3.
            if (saves.engine == 1)
            {
                // All three objects are set explicitly so the slot ends in exactly one visible
                // state, whatever it showed on an earlier opening.
                engineComplited[0].SetActive(false);
                engineNeed[0].SetActive(false);
                engineButton[0].SetActive(true);
            }

            else
            {
                engineComplited[0].SetActive(false);
                engineButton[0].SetActive(false);
                engineNeed[0].SetActive(true);
            }
        }

        else
        {
            // Any nonzero sponsor flag counts as completed, not just 1.
            engineComplited[0].SetActive(true);
            engineButton[0].SetActive(false);
        }

        //2
        if (saves.sponsorEngine_2 == 0)
        {
            // Slot 2 needs the installed engine to be exactly level 2.
            if (saves.engine == 2)
            {
                engineComplited[1].SetActive(false);
                engineNeed[1].SetActive(false);
                engineButton[1].SetActive(true);
            }

            else
            {
                engineComplited[1].SetActive(false);
                engineButton[1].SetActive(false);
                engineNeed[1].SetActive(true);
            }
        }

        else
        {
            engineComplited[1].SetActive(true);
            engineButton[1].SetActive(false);
        }

        //3
        if (saves.sponsorEngine_3 == 0)
        {
            // Slot 3 needs engine level exactly 3.
            if (saves.engine == 3)
            {
                engineComplited[2].SetActive(false);
                engineNeed[2].SetActive(false);
                engineButton[2].SetActive(true);
            }

            else
            {
                engineComplited[2].SetActive(false);
                engineButton[2].SetActive(false);
                engineNeed[2].SetActive(true);
            }
        }

        else
        {
            engineComplited[2].SetActive(true);
            engineButton[2].SetActive(false);
        }

        //4
        if (saves.sponsorEngine_4 == 0)
        {
            // Slot 4 needs engine level exactly 4.
            if (saves.engine == 4)
            {
                engineComplited[3].SetActive(false);
                engineNeed[3].SetActive(false);
                engineButton[3].SetActive(true);
            }

            else
            {
                engineComplited[3].SetActive(false);
                engineButton[3].SetActive(false);
                engineNeed[3].SetActive(true);
            }
        }

        else
        {
            engineComplited[3].SetActive(true);
            engineButton[3].SetActive(false);
        }

        //5
        if (saves.sponsorEngine_5 == 0)
        {
            // Slot 5 is the last engine slot, so engineComplited, engineNeed and engineButton need
            // at least 5 entries.
            if (saves.engine == 5)
            {
                engineComplited[4].SetActive(false);
                engineNeed[4].SetActive(false);
                engineButton[4].SetActive(true);
            }

            else
            {
                engineComplited[4].SetActive(false);
                engineButton[4].SetActive(false);
                engineNeed[4].SetActive(true);
            }
        }

        else
        {
            engineComplited[4].SetActive(true);
            engineButton[4].SetActive(false);
        }

        // The sound plays after the slots are set, on every opening.
        SoundGarage.PlayButtonClick();
    }

    /// <summary>
    /// Starts engine race 1. The static values are set right away, and the map loads 1.5 seconds
    /// later through Scene. The other *_Start methods follow the same sequence and differ only in
    /// which category field they set and the number they write.
    /// </summary>
    public void Engine_1_Start()
    {
        // Invoke only schedules Scene, so the lines below run first. That order matters:
        // engineRace, sponsorship and the RandomStartRace values are already set before Scene
        // starts the level load.
        Invoke("Scene", 1.5f);
        // Sets a static flag on ButtonMenu before the level loads.
        ButtonMenu.StartScene = true;
        // Both RandomStartRace values are set to 2 for every sponsor race in this class, whatever
        // the category or race number.
        RandomStartRace.lvlEnemy = 2;
        RandomStartRace.lvlTraffic = 2;
        // Marks the coming race as a sponsor race. It stays true until Start runs again on this
        // component.
        sponsorship = true;
        // Only engineRace changes here. The other four category fields keep the 0 that Start
        // wrote, so exactly one category field is nonzero after a single start.
        engineRace = 1;
        SoundGarage.PlayButtonClick();
    }

    /// <summary>
    /// Engine race 2: same sequence as Engine_1_Start, recording 2.
    /// </summary>
    public void Engine_2_Start()
    {
        Invoke("Scene", 1.5f);
        ButtonMenu.StartScene = true;
        RandomStartRace.lvlEnemy = 2;
        RandomStartRace.lvlTraffic = 2;
        sponsorship = true;
        engineRace = 2;
        SoundGarage.PlayButtonClick();
    }

    /// <summary>
    /// Engine race 3: same sequence, recording 3.
    /// </summary>
    public void Engine_3_Start()
    {
        Invoke("Scene", 1.5f);
        ButtonMenu.StartScene = true;
        RandomStartRace.lvlEnemy = 2;
        RandomStartRace.lvlTraffic = 2;
        sponsorship = true;
        engineRace = 3;
        SoundGarage.PlayButtonClick();
    }

    /// <summary>
    /// Engine race 4: same sequence, recording 4.
    /// </summary>
    public void Engine_4_Start()
    {
        Invoke("Scene", 1.5f);
        ButtonMenu.StartScene = true;
        RandomStartRace.lvlEnemy = 2;
        RandomStartRace.lvlTraffic = 2;
        sponsorship = true;
        engineRace = 4;
        SoundGarage.PlayButtonClick();
    }

    /// <summary>
    /// Engine race 5, the highest engineRace value this class writes.
    /// </summary>
    public void Engine_5_Start()
    {
        Invoke("Scene", 1.5f);
        ButtonMenu.StartScene = true;
        RandomStartRace.lvlEnemy = 2;
        RandomStartRace.lvlTraffic = 2;
        sponsorship = true;
        engineRace = 5;
        SoundGarage.PlayButtonClick();
    }

    /// <summary>
    /// Sets the six turbo slots. Unlike the engine panel, slot k unlocks from its own flag turbo_k
    /// == 1, so several turbo races can be startable at once. Example: turbo_1 == 1 and turbo_2 ==
    /// 1 with both sponsor flags 0 show buttons on slots 1 and 2. A slot whose sponsorTurbo_k is
    /// nonzero shows Complited whatever its turbo flag is.
    /// </summary>
    public void OpenTurbinePanel()
    {
        panelTurbo.SetActive(true);
        backRace.SetActive(true);

        //1
        if (saves.sponsorTurbo_1 == 0)
        {
            // Only the value 1 unlocks the slot; 0 or any other value shows the Need notice.
            if (saves.turbo_1 == 1)
            {
                turboComplited[0].SetActive(false);
                turboNeed[0].SetActive(false);
                turboButton[0].SetActive(true);
            }

            else
            {
                turboComplited[0].SetActive(false);
                turboButton[0].SetActive(false);
                turboNeed[0].SetActive(true);
            }
        }

        else
        {
            // The completed check comes first, so a finished race never shows a start button
            // again.
            turboComplited[0].SetActive(true);
            turboButton[0].SetActive(false);
        }

        //2
        if (saves.sponsorTurbo_2 == 0)
        {
            // Slot 2 depends only on turbo_2; the other turbo flags play no part.
            if (saves.turbo_2 == 1)
            {
                turboComplited[1].SetActive(false);
                turboNeed[1].SetActive(false);
                turboButton[1].SetActive(true);
            }

            else
            {
                turboComplited[1].SetActive(false);
                turboButton[1].SetActive(false);
                turboNeed[1].SetActive(true);
            }
        }

        else
        {
            turboComplited[1].SetActive(true);
            turboButton[1].SetActive(false);
        }

        //3
        if (saves.sponsorTurbo_3 == 0)
        {
            if (saves.turbo_3 == 1)
            {
                turboComplited[2].SetActive(false);
                turboNeed[2].SetActive(false);
                turboButton[2].SetActive(true);
            }

            else
            {
                turboComplited[2].SetActive(false);
                turboButton[2].SetActive(false);
                turboNeed[2].SetActive(true);
            }
        }

        else
        {
            turboComplited[2].SetActive(true);
            turboButton[2].SetActive(false);
        }

        //4
        if (saves.sponsorTurbo_4 == 0)
        {
            if (saves.turbo_4 == 1)
            {
                turboComplited[3].SetActive(false);
                turboNeed[3].SetActive(false);
                turboButton[3].SetActive(true);
            }

            else
            {
                turboComplited[3].SetActive(false);
                turboButton[3].SetActive(false);
                turboNeed[3].SetActive(true);
            }
        }

        else
        {
            turboComplited[3].SetActive(true);
            turboButton[3].SetActive(false);
        }

        //5
        if (saves.sponsorTurbo_5 == 0)
        {
            if (saves.turbo_5 == 1)
            {
                turboComplited[4].SetActive(false);
                turboNeed[4].SetActive(false);
                turboButton[4].SetActive(true);
            }

            else
            {
                turboComplited[4].SetActive(false);
                turboButton[4].SetActive(false);
                turboNeed[4].SetActive(true);
            }
        }

        else
        {
            turboComplited[4].SetActive(true);
            turboButton[4].SetActive(false);
        }

        //6
        if (saves.sponsorTurbo_6 == 0)
        {
            // Slot 6 means turboComplited, turboNeed and turboButton need at least 6 entries.
            if (saves.turbo_6 == 1)
            {
                turboComplited[5].SetActive(false);
                turboNeed[5].SetActive(false);
                turboButton[5].SetActive(true);
            }

            else
            {
                turboComplited[5].SetActive(false);
                turboButton[5].SetActive(false);
                turboNeed[5].SetActive(true);
            }
        }

        else
        {
            turboComplited[5].SetActive(true);
            turboButton[5].SetActive(false);
        }

        // Click sound after all six slots are set.
        SoundGarage.PlayButtonClick();
    }

    /// <summary>
    /// Starts turbo race 1 with the same sequence as the engine starts, writing turboRace.
    /// </summary>
    public void Turbo_1_Start()
    {
        Invoke("Scene", 1.5f);
        ButtonMenu.StartScene = true;
        RandomStartRace.lvlEnemy = 2;
        RandomStartRace.lvlTraffic = 2;
        sponsorship = true;
        turboRace = 1;
        SoundGarage.PlayButtonClick();
    }

    /// <summary>
    /// Turbo race 2; only turboRace differs from Turbo_1_Start.
    /// </summary>
    public void Turbo_2_Start()
    {
        Invoke("Scene", 1.5f);
        ButtonMenu.StartScene = true;
        RandomStartRace.lvlEnemy = 2;
        RandomStartRace.lvlTraffic = 2;
        sponsorship = true;
        turboRace = 2;
        SoundGarage.PlayButtonClick();
    }

    public void Turbo_3_Start()
    {
        Invoke("Scene", 1.5f);
        ButtonMenu.StartScene = true;
        RandomStartRace.lvlEnemy = 2;
        RandomStartRace.lvlTraffic = 2;
        sponsorship = true;
        turboRace = 3;
        SoundGarage.PlayButtonClick();
    }

    public void Turbo_4_Start()
    {
        Invoke("Scene", 1.5f);
        ButtonMenu.StartScene = true;
        RandomStartRace.lvlEnemy = 2;
        RandomStartRace.lvlTraffic = 2;
        sponsorship = true;
        turboRace = 4;
        SoundGarage.PlayButtonClick();
    }

    public void Turbo_5_Start()
    {
        Invoke("Scene", 1.5f);
        ButtonMenu.StartScene = true;
        RandomStartRace.lvlEnemy = 2;
        RandomStartRace.lvlTraffic = 2;
        sponsorship = true;
        turboRace = 5;
        SoundGarage.PlayButtonClick();
    }

    /// <summary>
    /// Turbo race 6, the highest turboRace value this class writes.
    /// </summary>
    public void Turbo_6_Start()
    {
        Invoke("Scene", 1.5f);
        ButtonMenu.StartScene = true;
        RandomStartRace.lvlEnemy = 2;
        RandomStartRace.lvlTraffic = 2;
        sponsorship = true;
        turboRace = 6;
        SoundGarage.PlayButtonClick();
    }

    /// <summary>
    /// Sets the six tire slots. Like the engine panel, it compares one level, saves.tires, to the
    /// slot number. Example: tires == 5 with sponsorTires_5 == 0 makes slot 5 the only startable
    /// tire race; every other unfinished slot shows Need.
    /// </summary>
    public void OpenTiresPanel()
    {
        panelTires.SetActive(true);
        backRace.SetActive(true);

        //1
        if (saves.sponsorTires_1 == 0)
        {
            // Exact match: tires level 1 unlocks slot 1 only.
            if (saves.tires == 1)
            {
                tiresComplited[0].SetActive(false);
                tiresNeed[0].SetActive(false);
                tiresButton[0].SetActive(true);
            }

            else
            {
                tiresComplited[0].SetActive(false);
                tiresButton[0].SetActive(false);
                tiresNeed[0].SetActive(true);
            }
        }

        else
        {
            // A nonzero sponsorTires_1 shows Complited whatever the tires level.
            tiresComplited[0].SetActive(true);
            tiresButton[0].SetActive(false);
        }

        //2
        if (saves.sponsorTires_2 == 0)
        {
            // Slot 2 needs tires level exactly 2.
            if (saves.tires == 2)
            {
                tiresComplited[1].SetActive(false);
                tiresNeed[1].SetActive(false);
                tiresButton[1].SetActive(true);
            }

            else
            {
                tiresComplited[1].SetActive(false);
                tiresButton[1].SetActive(false);
                tiresNeed[1].SetActive(true);
            }
        }

        else
        {
            tiresComplited[1].SetActive(true);
            tiresButton[1].SetActive(false);
        }

        //3
        if (saves.sponsorTires_3 == 0)
        {
            if (saves.tires == 3)
            {
                tiresComplited[2].SetActive(false);
                tiresNeed[2].SetActive(false);
                tiresButton[2].SetActive(true);
            }

            else
            {
                tiresComplited[2].SetActive(false);
                tiresButton[2].SetActive(false);
                tiresNeed[2].SetActive(true);
            }
        }

        else
        {
            tiresComplited[2].SetActive(true);
            tiresButton[2].SetActive(false);
        }

        //4
        if (saves.sponsorTires_4 == 0)
        {
            if (saves.tires == 4)
            {
                tiresComplited[3].SetActive(false);
                tiresNeed[3].SetActive(false);
                tiresButton[3].SetActive(true);
            }

            else
            {
                tiresComplited[3].SetActive(false);
                tiresButton[3].SetActive(false);
                tiresNeed[3].SetActive(true);
            }
        }

        else
        {
            tiresComplited[3].SetActive(true);
            tiresButton[3].SetActive(false);
        }

        //5
        if (saves.sponsorTires_5 == 0)
        {
            if (saves.tires == 5)
            {
                tiresComplited[4].SetActive(false);
                tiresNeed[4].SetActive(false);
                tiresButton[4].SetActive(true);
            }

            else
            {
                tiresComplited[4].SetActive(false);
                tiresButton[4].SetActive(false);
                tiresNeed[4].SetActive(true);
            }
        }

        else
        {
            tiresComplited[4].SetActive(true);
            tiresButton[4].SetActive(false);
        }

        //6
        if (saves.sponsorTires_6 == 0)
        {
            // Slot 6 needs tires level exactly 6, and the tire arrays need at least 6 entries.
            if (saves.tires == 6)
            {
                tiresComplited[5].SetActive(false);
                tiresNeed[5].SetActive(false);
                tiresButton[5].SetActive(true);
            }

            else
            {
                tiresComplited[5].SetActive(false);
                tiresButton[5].SetActive(false);
                tiresNeed[5].SetActive(true);
            }
        }

        else
        {
            tiresComplited[5].SetActive(true);
            tiresButton[5].SetActive(false);
        }

        // Click sound after the tire slots are set.
        SoundGarage.PlayButtonClick();
    }

    /// <summary>
    /// Starts tire race 1, writing tiresRace with the same scheduling as the other starts.
    /// </summary>
    public void Tires_1_Start()
    {
        Invoke("Scene", 1.5f);
        ButtonMenu.StartScene = true;
        RandomStartRace.lvlEnemy = 2;
        RandomStartRace.lvlTraffic = 2;
        sponsorship = true;
        tiresRace = 1;
        SoundGarage.PlayButtonClick();
    }

    public void Tires_2_Start()
    {
        Invoke("Scene", 1.5f);
        ButtonMenu.StartScene = true;
        RandomStartRace.lvlEnemy = 2;
        RandomStartRace.lvlTraffic = 2;
        sponsorship = true;
        tiresRace = 2;
        SoundGarage.PlayButtonClick();
    }

    public void Tires_3_Start()
    {
        Invoke("Scene", 1.5f);
        ButtonMenu.StartScene = true;
        RandomStartRace.lvlEnemy = 2;
        RandomStartRace.lvlTraffic = 2;
        sponsorship = true;
        tiresRace = 3;
        SoundGarage.PlayButtonClick();
    }

    public void Tires_4_Start()
    {
        Invoke("Scene", 1.5f);
        ButtonMenu.StartScene = true;
        RandomStartRace.lvlEnemy = 2;
        RandomStartRace.lvlTraffic = 2;
        sponsorship = true;
        tiresRace = 4;
        SoundGarage.PlayButtonClick();
    }

    public void Tires_5_Start()
    {
        Invoke("Scene", 1.5f);
        ButtonMenu.StartScene = true;
        RandomStartRace.lvlEnemy = 2;
        RandomStartRace.lvlTraffic = 2;
        sponsorship = true;
        tiresRace = 5;
        SoundGarage.PlayButtonClick();
    }

    /// <summary>
    /// Tire race 6, the highest tiresRace value this class writes.
    /// </summary>
    public void Tires_6_Start()
    {
        Invoke("Scene", 1.5f);
        ButtonMenu.StartScene = true;
        RandomStartRace.lvlEnemy = 2;
        RandomStartRace.lvlTraffic = 2;
        sponsorship = true;
        tiresRace = 6;
        SoundGarage.PlayButtonClick();
    }

    /// <summary>
    /// Sets the six nitro slots. Each slot unlocks from its own save flag n2o_k == 1, the same
    /// per-part pattern as turbo. A nonzero sponsorNitro_k shows Complited instead.
    /// </summary>
    public void OpenNitroPanel()
    {
        panelNitro.SetActive(true);
        backRace.SetActive(true);

        //1
        if (saves.sponsorNitro_1 == 0)
        {
            // Only the value 1 unlocks the slot; any other value shows the Need notice.
            if (saves.n2o_1 == 1)
            {
                nitroComplited[0].SetActive(false);
                nitroNeed[0].SetActive(false);
                nitroButton[0].SetActive(true);
            }

            else
            {
                nitroComplited[0].SetActive(false);
                nitroButton[0].SetActive(false);
                nitroNeed[0].SetActive(true);
            }
        }

        else
        {
            nitroComplited[0].SetActive(true);
            nitroButton[0].SetActive(false);
        }

        //2
        if (saves.sponsorNitro_2 == 0)
        {
            if (saves.n2o_2 == 1)
            {
                nitroComplited[1].SetActive(false);
                nitroNeed[1].SetActive(false);
                nitroButton[1].SetActive(true);
            }

            else
            {
                nitroComplited[1].SetActive(false);
                nitroButton[1].SetActive(false);
                nitroNeed[1].SetActive(true);
            }
        }

        else
        {
            nitroComplited[1].SetActive(true);
            nitroButton[1].SetActive(false);
        }

        //3
        if (saves.sponsorNitro_3 == 0)
        {
            if (saves.n2o_3 == 1)
            {
                nitroComplited[2].SetActive(false);
                nitroNeed[2].SetActive(false);
                nitroButton[2].SetActive(true);
            }

            else
            {
                nitroComplited[2].SetActive(false);
                nitroButton[2].SetActive(false);
                nitroNeed[2].SetActive(true);
            }
        }

        else
        {
            nitroComplited[2].SetActive(true);
            nitroButton[2].SetActive(false);
        }

        //4
        if (saves.sponsorNitro_4 == 0)
        {
            if (saves.n2o_4 == 1)
            {
                nitroComplited[3].SetActive(false);
                nitroNeed[3].SetActive(false);
                nitroButton[3].SetActive(true);
            }

            else
            {
                nitroComplited[3].SetActive(false);
                nitroButton[3].SetActive(false);
                nitroNeed[3].SetActive(true);
            }
        }

        else
        {
            nitroComplited[3].SetActive(true);
            nitroButton[3].SetActive(false);
        }

        //5
        if (saves.sponsorNitro_5 == 0)
        {
            if (saves.n2o_5 == 1)
            {
                nitroComplited[4].SetActive(false);
                nitroNeed[4].SetActive(false);
                nitroButton[4].SetActive(true);
            }

            else
            {
                nitroComplited[4].SetActive(false);
                nitroButton[4].SetActive(false);
                nitroNeed[4].SetActive(true);
            }
        }

        else
        {
            nitroComplited[4].SetActive(true);
            nitroButton[4].SetActive(false);
        }

        //6
        if (saves.sponsorNitro_6 == 0)
        {
            // Slot 6 depends on n2o_6 and needs at least 6 entries in each nitro array.
            if (saves.n2o_6 == 1)
            {
                nitroComplited[5].SetActive(false);
                nitroNeed[5].SetActive(false);
                nitroButton[5].SetActive(true);
            }

            else
            {
                nitroComplited[5].SetActive(false);
                nitroButton[5].SetActive(false);
                nitroNeed[5].SetActive(true);
            }
        }

        else
        {
            nitroComplited[5].SetActive(true);
            nitroButton[5].SetActive(false);
        }

        // Click sound after the nitro slots are set.
        SoundGarage.PlayButtonClick();
    }

    /// <summary>
    /// Starts nitro race 1, writing nitroRace; the scene loads through the delayed Scene call.
    /// </summary>
    public void Nitro_1_Start()
    {
        Invoke("Scene", 1.5f);
        ButtonMenu.StartScene = true;
        RandomStartRace.lvlEnemy = 2;
        RandomStartRace.lvlTraffic = 2;
        sponsorship = true;
        nitroRace = 1;
        SoundGarage.PlayButtonClick();
    }

    public void Nitro_2_Start()
    {
        Invoke("Scene", 1.5f);
        ButtonMenu.StartScene = true;
        RandomStartRace.lvlEnemy = 2;
        RandomStartRace.lvlTraffic = 2;
        sponsorship = true;
        nitroRace = 2;
        SoundGarage.PlayButtonClick();
    }

    public void Nitro_3_Start()
    {
        Invoke("Scene", 1.5f);
        ButtonMenu.StartScene = true;
        RandomStartRace.lvlEnemy = 2;
        RandomStartRace.lvlTraffic = 2;
        sponsorship = true;
        nitroRace = 3;
        SoundGarage.PlayButtonClick();
    }

    public void Nitro_4_Start()
    {
        Invoke("Scene", 1.5f);
        ButtonMenu.StartScene = true;
        RandomStartRace.lvlEnemy = 2;
        RandomStartRace.lvlTraffic = 2;
        sponsorship = true;
        nitroRace = 4;
        SoundGarage.PlayButtonClick();
    }

    public void Nitro_5_Start()
    {
        Invoke("Scene", 1.5f);
        ButtonMenu.StartScene = true;
        RandomStartRace.lvlEnemy = 2;
        RandomStartRace.lvlTraffic = 2;
        sponsorship = true;
        nitroRace = 5;
        SoundGarage.PlayButtonClick();
    }

    /// <summary>
    /// Nitro race 6, the highest nitroRace value this class writes.
    /// </summary>
    public void Nitro_6_Start()
    {
        Invoke("Scene", 1.5f);
        ButtonMenu.StartScene = true;
        RandomStartRace.lvlEnemy = 2;
        RandomStartRace.lvlTraffic = 2;
        sponsorship = true;
        nitroRace = 6;
        SoundGarage.PlayButtonClick();
    }

    /// <summary>
    /// Sets the six cooling slots with the per-part pattern. Slot k shows Button only when
    /// sponsorCooling_k is 0 and cooling_k is 1. It shows Need when both are 0, and Complited when
    /// sponsorCooling_k is nonzero.
    /// </summary>
    public void OpenCoolingPanel()
    {
        panelCooling.SetActive(true);
        backRace.SetActive(true);

        //1
        if (saves.sponsorCooling_1 == 0)
        {
            // Only the value 1 unlocks the slot.
            if (saves.cooling_1 == 1)
            {
                coolingComplited[0].SetActive(false);
                coolingNeed[0].SetActive(false);
                coolingButton[0].SetActive(true);
            }

            else
            {
                coolingComplited[0].SetActive(false);
                coolingButton[0].SetActive(false);
                coolingNeed[0].SetActive(true);
            }
        }

        else
        {
            coolingComplited[0].SetActive(true);
            coolingButton[0].SetActive(false);
        }

        //2
        if (saves.sponsorCooling_2 == 0)
        {
            if (saves.cooling_2 == 1)
            {
                coolingComplited[1].SetActive(false);
                coolingNeed[1].SetActive(false);
                coolingButton[1].SetActive(true);
            }

            else
            {
                coolingComplited[1].SetActive(false);
                coolingButton[1].SetActive(false);
                coolingNeed[1].SetActive(true);
            }
        }

        else
        {
            coolingComplited[1].SetActive(true);
            coolingButton[1].SetActive(false);
        }

        //3
        if (saves.sponsorCooling_3 == 0)
        {
            if (saves.cooling_3 == 1)
            {
                coolingComplited[2].SetActive(false);
                coolingNeed[2].SetActive(false);
                coolingButton[2].SetActive(true);
            }

            else
            {
                coolingComplited[2].SetActive(false);
                coolingButton[2].SetActive(false);
                coolingNeed[2].SetActive(true);
            }
        }

        else
        {
            coolingComplited[2].SetActive(true);
            coolingButton[2].SetActive(false);
        }

        //4
        if (saves.sponsorCooling_4 == 0)
        {
            if (saves.cooling_4 == 1)
            {
                coolingComplited[3].SetActive(false);
                coolingNeed[3].SetActive(false);
                coolingButton[3].SetActive(true);
            }

            else
            {
                coolingComplited[3].SetActive(false);
                coolingButton[3].SetActive(false);
                coolingNeed[3].SetActive(true);
            }
        }

        else
        {
            coolingComplited[3].SetActive(true);
            coolingButton[3].SetActive(false);
        }

        //5
        if (saves.sponsorCooling_5 == 0)
        {
            if (saves.cooling_5 == 1)
            {
                coolingComplited[4].SetActive(false);
                coolingNeed[4].SetActive(false);
                coolingButton[4].SetActive(true);
            }

            else
            {
                coolingComplited[4].SetActive(false);
                coolingButton[4].SetActive(false);
                coolingNeed[4].SetActive(true);
            }
        }

        else
        {
            coolingComplited[4].SetActive(true);
            coolingButton[4].SetActive(false);
        }

        //6
        if (saves.sponsorCooling_6 == 0)
        {
            // Slot 6 depends on cooling_6, so the cooling arrays need at least 6 entries.
            if (saves.cooling_6 == 1)
            {
                coolingComplited[5].SetActive(false);
                coolingNeed[5].SetActive(false);
                coolingButton[5].SetActive(true);
            }

            else
            {
                coolingComplited[5].SetActive(false);
                coolingButton[5].SetActive(false);
                coolingNeed[5].SetActive(true);
            }
        }

        else
        {
            coolingComplited[5].SetActive(true);
            coolingButton[5].SetActive(false);
        }

        // Click sound after the cooling slots are set.
        SoundGarage.PlayButtonClick();
    }

    /// <summary>
    /// Starts cooling race 1, writing coolingRace; the level load follows 1.5 seconds later.
    /// </summary>
    public void Cooling_1_Start()
    {
        Invoke("Scene", 1.5f);
        ButtonMenu.StartScene = true;
        RandomStartRace.lvlEnemy = 2;
        RandomStartRace.lvlTraffic = 2;
        sponsorship = true;
        coolingRace = 1;
        SoundGarage.PlayButtonClick();
    }

    public void Cooling_2_Start()
    {
        Invoke("Scene", 1.5f);
        ButtonMenu.StartScene = true;
        RandomStartRace.lvlEnemy = 2;
        RandomStartRace.lvlTraffic = 2;
        sponsorship = true;
        coolingRace = 2;
        SoundGarage.PlayButtonClick();
    }

    public void Cooling_3_Start()
    {
        Invoke("Scene", 1.5f);
        ButtonMenu.StartScene = true;
        RandomStartRace.lvlEnemy = 2;
        RandomStartRace.lvlTraffic = 2;
        sponsorship = true;
        coolingRace = 3;
        SoundGarage.PlayButtonClick();
    }

    public void Cooling_4_Start()
    {
        Invoke("Scene", 1.5f);
        ButtonMenu.StartScene = true;
        RandomStartRace.lvlEnemy = 2;
        RandomStartRace.lvlTraffic = 2;
        sponsorship = true;
        coolingRace = 4;
        SoundGarage.PlayButtonClick();
    }

    public void Cooling_5_Start()
    {
        Invoke("Scene", 1.5f);
        ButtonMenu.StartScene = true;
        RandomStartRace.lvlEnemy = 2;
        RandomStartRace.lvlTraffic = 2;
        sponsorship = true;
        coolingRace = 5;
        SoundGarage.PlayButtonClick();
    }

    /// <summary>
    /// Cooling race 6, the highest coolingRace value this class writes.
    /// </summary>
    public void Cooling_6_Start()
    {
        Invoke("Scene", 1.5f);
        ButtonMenu.StartScene = true;
        RandomStartRace.lvlEnemy = 2;
        RandomStartRace.lvlTraffic = 2;
        sponsorship = true;
        coolingRace = 6;
        SoundGarage.PlayButtonClick();
    }

    /// <summary>
    /// Called only by name through Invoke from the *_Start methods. It picks a map at random from
    /// the choices the saved MapsWarehouse value allows, then starts loading that scene
    /// asynchronously.
    /// </summary>
    void Scene()
    {
        // A missing key reads as 0, so by default only three maps are in the draw.
        if (PlayerPrefs.GetInt("MapsWarehouse") == 0)
        {
            // The int overload of Random.Range excludes the upper bound, so this yields 0, 1 or 2,
            // and the warehouse map (3) cannot be picked.
            map = Random.Range(0, 3);
        }


        else if (PlayerPrefs.GetInt("MapsWarehouse") == 1)
        {
            // The upper bound 4 adds map 3, giving each of the four maps a one-in-four chance.
            map = Random.Range(0, 4);

        }

        // The checks map 0 to LoadCity, 1 to LoadCityReverce, 2 to LoadBridge and 3 to
        // loadWarehouse. If MapsWarehouse holds another value, map keeps its previous value (0 on
        // the first call), so LoadCity is loaded then.
        if (map == 0)
        {
            // The scene name strings must match the build settings exactly, including case: the
            // warehouse name starts with a lowercase letter.
            Application.LoadLevelAsync("LoadCity");
        }

        if (map == 1)
        {
            Application.LoadLevelAsync("LoadCityReverce");
        }

        if (map == 2)
        {
            Application.LoadLevelAsync("LoadBridge");
        }

        if (map == 3)
        {
            Application.LoadLevelAsync("loadWarehouse");
        }
    }

    /// <summary>
    /// Hides all five category panels and the back control together, whichever panel was open. The
    /// outer menu stays visible so another category can be chosen.
    /// </summary>
    public void BackSelectRace()
    {
        panelEngine.SetActive(false);
        panelCooling.SetActive(false);
        panelNitro.SetActive(false);
        panelTires.SetActive(false);
        panelTurbo.SetActive(false);
        backRace.SetActive(false);
        SoundGarage.PlayButtonClick();
    }

    /// <summary>
    /// Hides only the outer menu. Category panels and backRace are left as they are, so a category
    /// panel open at close time is still open when OpenPanel runs again.
    /// </summary>
    public void Close()
    {
        panelSponsorRace.SetActive(false);
        SoundGarage.PlayButtonClick();
    }

    /// <summary>
    /// Fills all UI text from LocalizationManager. It runs once, two seconds after Start, so a
    /// language change made later needs another call to update these texts.
    /// </summary>
    void Language()
    {
        // Every Text in race gets the same word, so the array may hold any number of labels.
        for (int i = 0; i < race.Length; i++)
        {
            race[i].text = LocalizationManager.instance.GetWord("Race");
        }

        // Every completed marker label gets the same word.
        for (int i = 0; i < complited.Length; i++)
        {
            complited[i].text = LocalizationManager.instance.GetWord("Complited");
        }

        // Indexes 0 to 4 hold the five category titles, in the same order as the panels: engine,
        // turbo, tires, nitro, cooling.
        lang[0].text = LocalizationManager.instance.GetWord("Engine");
        lang[1].text = LocalizationManager.instance.GetWord("Turbine");
        lang[2].text = LocalizationManager.instance.GetWord("Tires");
        lang[3].text = LocalizationManager.instance.GetWord("Nitrous");
        lang[4].text = LocalizationManager.instance.GetWord("Cooling");

        // From index 5, each race takes two entries: its Data text, then its Instal text. Engine
        // race k uses 5 + 2(k−1) and the next index; for example, race 3 uses 9 and 10.
        lang[5].text = LocalizationManager.instance.GetWord("DataEngine_1");
        lang[6].text = LocalizationManager.instance.GetWord("InstalEngine_1");
        lang[7].text = LocalizationManager.instance.GetWord("DataEngine_2");
        lang[8].text = LocalizationManager.instance.GetWord("InstalEngine_2");
        lang[9].text = LocalizationManager.instance.GetWord("DataEngine_3");
        lang[10].text = LocalizationManager.instance.GetWord("InstalEngine_3");
        lang[11].text = LocalizationManager.instance.GetWord("DataEngine_4");
        lang[12].text = LocalizationManager.instance.GetWord("InstalEngine_4");
        lang[13].text = LocalizationManager.instance.GetWord("DataEngine_5");
        lang[14].text = LocalizationManager.instance.GetWord("InstalEngine_5");

        // Turbo pairs fill 15 to 26. Race k's Data text is at 15 + 2(k−1), so race 3 is at 19 and
        // its Instal text at 20.
        lang[15].text = LocalizationManager.instance.GetWord("DataTurbo_1");
        lang[16].text = LocalizationManager.instance.GetWord("InstalTurbo_1");
        lang[17].text = LocalizationManager.instance.GetWord("DataTurbo_2");
        lang[18].text = LocalizationManager.instance.GetWord("InstalTurbo_2");
        lang[19].text = LocalizationManager.instance.GetWord("DataTurbo_3");
        lang[20].text = LocalizationManager.instance.GetWord("InstalTurbo_3");
        lang[21].text = LocalizationManager.instance.GetWord("DataTurbo_4");
        lang[22].text = LocalizationManager.instance.GetWord("InstalTurbo_4");
        lang[23].text = LocalizationManager.instance.GetWord("DataTurbo_5");
        lang[24].text = LocalizationManager.instance.GetWord("InstalTurbo_5");
        lang[25].text = LocalizationManager.instance.GetWord("DataTurbo_6");
        lang[26].text = LocalizationManager.instance.GetWord("InstalTurbo_6");

        // Tire pairs fill 27 to 38, following the same two-entries-per-race layout.
        lang[27].text = LocalizationManager.instance.GetWord("DataTires_1");
        lang[28].text = LocalizationManager.instance.GetWord("InstalTires_1");
        lang[29].text = LocalizationManager.instance.GetWord("DataTires_2");
        lang[30].text = LocalizationManager.instance.GetWord("InstalTires_2");
        lang[31].text = LocalizationManager.instance.GetWord("DataTires_3");
        lang[32].text = LocalizationManager.instance.GetWord("InstalTires_3");
        lang[33].text = LocalizationManager.instance.GetWord("DataTires_4");
        lang[34].text = LocalizationManager.instance.GetWord("InstalTires_4");
        lang[35].text = LocalizationManager.instance.GetWord("DataTires_5");
        lang[36].text = LocalizationManager.instance.GetWord("InstalTires_5");
        lang[37].text = LocalizationManager.instance.GetWord("DataTires_6");
        lang[38].text = LocalizationManager.instance.GetWord("InstalTires_6");

        // Nitro pairs fill 39 to 50; race 6's Data text is at 39 + 10 = 49.
        lang[39].text = LocalizationManager.instance.GetWord("DataNitro_1");
        lang[40].text = LocalizationManager.instance.GetWord("InstalNitro_1");
        lang[41].text = LocalizationManager.instance.GetWord("DataNitro_2");
        lang[42].text = LocalizationManager.instance.GetWord("InstalNitro_2");
        lang[43].text = LocalizationManager.instance.GetWord("DataNitro_3");
        lang[44].text = LocalizationManager.instance.GetWord("InstalNitro_3");
        lang[45].text = LocalizationManager.instance.GetWord("DataNitro_4");
        lang[46].text = LocalizationManager.instance.GetWord("InstalNitro_4");
        lang[47].text = LocalizationManager.instance.GetWord("DataNitro_5");
        lang[48].text = LocalizationManager.instance.GetWord("InstalNitro_5");
        lang[49].text = LocalizationManager.instance.GetWord("DataNitro_6");
        lang[50].text = LocalizationManager.instance.GetWord("InstalNitro_6");

        // Cooling pairs fill 51 to 62. 62 is the last index written, which is why lang needs at
        // least 63 entries.
        lang[51].text = LocalizationManager.instance.GetWord("DataCooling_1");
        lang[52].text = LocalizationManager.instance.GetWord("InstalCooling_1");
        lang[53].text = LocalizationManager.instance.GetWord("DataCooling_2");
        lang[54].text = LocalizationManager.instance.GetWord("InstalCooling_2");
        lang[55].text = LocalizationManager.instance.GetWord("DataCooling_3");
        lang[56].text = LocalizationManager.instance.GetWord("InstalCooling_3");
        lang[57].text = LocalizationManager.instance.GetWord("DataCooling_4");
        lang[58].text = LocalizationManager.instance.GetWord("InstalCooling_4");
        lang[59].text = LocalizationManager.instance.GetWord("DataCooling_5");
        lang[60].text = LocalizationManager.instance.GetWord("InstalCooling_5");
        lang[61].text = LocalizationManager.instance.GetWord("DataCooling_6");
        lang[62].text = LocalizationManager.instance.GetWord("InstalCooling_6");
       
    }
}
