// The race side: the garage's race menus, the race scenes with their cars and traffic, bowling, slalom,
// the difficulty tables and repair. The cars are driven into the triggers and rays they meet.
using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test loads a garage or race scene, steps game time with wait commands, and reads statics,
/// prefs, printed lines and component fields; static fields a run depends on (lvlEnemy, loseMoney,
/// the bowling series) are set beforehand, as they are not kept in the prefs file.
/// </summary>
public class RaceTests
{
    static T In<T>(string name) where T : Component
    {
        // One named object's component; with no object of that name GameObject.Find gives null and
        // this call throws.
        return GameObject.Find(name).GetComponent<T>();
    }

    static T[] All<T>() where T : Component
    {
        // One component per scene object, objects without one left out; unlike Play.Find this
        // returns them all, so counts such as two AiEnemy cars can be checked.
        return EngineHost.SceneObjects().Select(go => go.GetComponent<T>()).Where(c => c != null).ToArray();
    }

    /// <summary>Lets the race run until done, a tenth of a second at a time; fails if it never is.</summary>
    static void Until(Play p, Func<bool> done)
    {
        // At most 600 steps of 0.1 s, a minute of game time; the condition is checked before each
        // step, and the final assert fails the test when time runs out.
        for (int i = 0; i < 600 && !done(); i++)
            p.Run("wait 0.1");
        Assert.True(done());
    }

    /// <summary>
    /// Looked up on each use, so it follows the player's car in whichever scene is loaded now.
    /// </summary>
    static Transform PlayerCar { get { return GameObject.FindGameObjectWithTag("Player").transform; } }

    /// <summary>The middle of a lane across the road: 3.5 apart, lane 1 on the left.</summary>
    static float Lane(int lane)
    {
        // Lane 1 → (1 − 2.5) × 3.5 = −5.25, lane 2 → −1.75, lane 3 → 1.75, lane 4 → 5.25: the
        // lanes sit symmetrically about x = 0.
        return (lane - 2.5f) * 3.5f;
    }

    /// <summary>A race scene loaded as the garage's race buttons load it, with repair bars on slot 1.</summary>
    static Play Race(string scene, int enemy = 0, string pref = "CurrentSlot")
    {
        // Play.Start is not called: the race scene is loaded directly instead of LoadMenu, after
        // new Play() has chosen a new prefs file.
        Play p = new Play();
        // pref marks one extra key with 1 before the load (ControlCarPlayer in the garage-exit
        // test); by default it is CurrentSlot again.
        PlayerPrefs.SetInt(pref, 1);
        PlayerPrefs.SetInt("CurrentSlot", 1);
        PlayerPrefs.SetInt("KeyBar_slot_1", 5);
        // Set before the load so the scene's first frame sees the rival level and the lightest
        // traffic.
        RandomStartRace.lvlEnemy = enemy;
        RandomStartRace.lvlTraffic = 0;
        EngineHost.LoadScene(scene);
        // One tenth of a second runs the scene's first frames, so the cars and traffic exist when
        // the test looks them up.
        p.Run("wait 0.1");
        return p;
    }

    [Fact]
    public void FreeRace_StakesByLevelFirstTiersAndEachMapLoadsItsScene()
    {
        // Each pair is a garage start button and the scene its tap is expected to load.
        string[][] maps = { new[] { "StartRaceCity", "LoadCity" }, new[] { "StartRaceCity2", "LoadCityReverce" },
            new[] { "StartRaceBridge", "LoadBridge" }, new[] { "StartRaceWarehouse", "loadWarehouse" } };
        foreach (string[] map in maps)
        {
            // A fresh Play per map, so each start begins from a new prefs file; lvlPlayer is set
            // after the constructor and before Start.
            Play p = new Play();
            RpManager.lvlPlayer = 10;
            p.Start();
            RandomStartRace race = Play.Find<RandomStartRace>();
            // Before the tutorial: one opponent at low stakes (80-129 at level 10), the lightest traffic.
            Assert.InRange(int.Parse(race.enemy1.text), 80, 129);
            Assert.True(race.en_1.activeSelf && race.tr_1.activeSelf);
            Assert.False(race.en_2.activeSelf || race.tr_2.activeSelf);
            Assert.Contains(race.racer_1.text, race.nameRacers);
            // 2.5 s lets the loading run until the scene change prints.
            Assert.Contains("> scene " + map[1], p.Run("tap RandomStartRace." + map[0], "wait 2.5"));
            Assert.Equal(0, RandomStartRace.lvlEnemy);
        }
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void MyRaceTutorial_StepsThroughItsPanelsAndLaterShowsTheTierHint()
    {
        Play p = new Play();
        ZPlayerPrefs.SetInt("Money", 700);
        p.Start();
        TutMyRAce tut = Play.Find<TutMyRAce>();
        Assert.True(tut.handleCity.activeSelf);
        p.Run("tap TutMyRAce.HandleOff", "tap TutMyRAce.CloseDiffy");
        Assert.True(tut.en_1.activeSelf && tut.tr_1.activeSelf && tut.panelTrafic.activeSelf);
        p.Run("tap TutMyRAce.CloseTraffic", "tap TutMyRAce.CloseSlider", "tap TutMyRAce.CloseYouBety");
        Assert.Equal("700", tut.you.text);
        Assert.Equal(RandomStartRace.money.ToString(), tut.allBet.text);
        p.Run("tap TutMyRAce.CloseBet", "tap TutMyRAce.CloseRace");
        Assert.Equal(2, PlayerPrefs.GetInt("FirstRaceTutorialInMyRace"));

        // Set on the running file, then Start runs LoadMenu again on the same Play, so the counter
        // 11 is read without a new prefs file.
        PlayerPrefs.SetInt("FirstRaceTutorialInMyRace", 11);
        p.Start();
        p.Run("wait 3.1");
        // 3.1 s later the hint for medium rivals shows, and the third rival tier is offered.
        Assert.Equal("MediumRaceTut", Play.Find<TutLvlCar>()._name);
        Assert.StartsWith("Medium rivals beaten!", Play.Find<TutLvlCar>().text.text);
        Assert.True(Play.Find<RandomStartRace>().en_3.activeSelf);
    }

    static SponsorshipRace Sponsor(Play p, int bars)
    {
        PlayerPrefs.SetInt("CurrentSlot", 1);
        PlayerPrefs.SetInt("KeyBar_slot_1", bars);
        // Its refill clock starts now, so no bar refills before the panel opens.
        PlayerPrefs.SetInt("UptimeRepairSlot_1", GarageTests.Uptime());
        p.Start().Run("wait 1");
        SaveParametrs saves = Play.Find<SaveParametrs>();
        // Changed on the live component after the garage has loaded: engine stage 1 fitted and the
        // second engine sponsorship done, which the slot checks below read.
        saves.engine = 1;
        saves.sponsorEngine_2 = 1;
        p.Run("tap SponsorshipRace.OpenPanel", "tap SponsorshipRace.OpenEnginePanel");
        return Play.Find<SponsorshipRace>();
    }

    [Fact]
    public void Sponsorship_SlotsOpenByInstalledPartsAndTheStartLoadsAMap()
    {
        Play p = new Play();
        SponsorshipRace sponsor = Sponsor(p, 4);
        // Slot 1 can start, slot 2 shows as completed, and slot 3 still needs a part.
        Assert.True(sponsor.buttonRace[0].interactable);
        Assert.True(sponsor.engineButton[0].activeSelf);
        Assert.True(sponsor.engineComplited[1].activeSelf);
        Assert.True(sponsor.engineNeed[2].activeSelf && !sponsor.engineButton[2].activeSelf);
        // The start picks one of the four race maps, so any of their load scenes may print.
        Assert.Matches("> scene (LoadCity|LoadCityReverce|LoadBridge|loadWarehouse)", p.Run("tap SponsorshipRace.Engine_1_Start", "wait 2"));
        Assert.Equal(1, SponsorshipRace.engineRace);
        Assert.Equal(2, RandomStartRace.lvlEnemy);
    }

    [Fact]
    public void Sponsorship_WithEmptyRepairBarsTheRaceButtonsStayOff()
    {
        // With no repair bars the sponsorship race cannot start.
        Assert.False(Sponsor(new Play(), 0).buttonRace[0].interactable);
    }

    /// <summary>Drives the player's car to the finish as a player would: out of neutral at the start,
    /// then a typed shift each time the rpm passes shiftRpm. Returns what the race printed.</summary>
    static string Drive(Play p, float shiftRpm, bool nos = false)
    {
        CarController car = GameObject.FindGameObjectWithTag("Player").GetComponent<CarController>();
        // GearUp takes the car out of neutral and 4 s covers the start countdown; the third
        // command is the nitro tap or, without nitro, "#".
        string seen = p.Run("tap Vehicle_1(Clone):ControlCar.GearUp", "wait 4", nos ? "tap Vehicle_1(Clone):ControlCar.Nos" : "#");
        // Each step shifts at once when the rpm read between commands is above shiftRpm, and
        // otherwise runs 0.1 s; the loop ends when the finishing position prints or after 600
        // steps. With float.MaxValue no shift ever happens and the car stays in first gear.
        for (int i = 0; i < 600 && !seen.Contains("PanelRace/position"); i++)
            seen += p.Run(car.rpm > shiftRpm ? "tap Vehicle_1(Clone):ControlCar.GearUp" : "wait 0.1");
        return seen;
    }

    [Fact]
    public void FreeRace_SixthWinByShiftingUpPaysBringsTwoRivalsCountsThePlaceAndTakesARepairBar()
    {
        Play p = new Play();
        ZPlayerPrefs.SetInt("Money", 1000);
        // Five free races won after the guided one: the sixth brings the stage of two rivals.
        PlayerPrefs.SetInt("FirstRaceTutorialInMyRace", 7);
        p.Start().Run("wait 1", "set bet 300", "tap RandomStartRace.StartRaceCity", "wait 2.5");
        // The pot is RandomStartRace.money plus the 300 bet, and a win pays the whole pot: 1000 +
        // win.
        Assert.Equal(RandomStartRace.money + 300, RaceManager.cashMoney);
        int win = RaceManager.cashMoney;
        Assert.Contains("[Canvas/PanelRace/position] text \"1\"", Drive(p, 7000));
        // 3.1 s after the finish the race returns to LoadMenu.
        Assert.Contains("> scene LoadMenu", p.Run("wait 3.1"));
        Assert.Equal(8, PlayerPrefs.GetInt("FirstRaceTutorialInMyRace"));
        p.Run("wait 3.1");
        Assert.Equal("LowRaceTut", Play.Find<TutLvlCar>()._name);
        Assert.True(Play.Find<RandomStartRace>().en_2.activeSelf);
        Assert.Equal(1000 + win, ZPlayerPrefs.GetInt("Money"));
        // A new player's slot holds 10 bars and the race takes one: 10 − 1 = 9.
        Assert.Equal(9, PlayerPrefs.GetInt("KeyBar_slot_1"));
        Statistics statistics = Play.Find<Statistics>();
        // The statistics count one race, one first place and no blown engine.
        Assert.Equal("1", statistics.allRace.text);
        Assert.Equal("1", statistics.positionText[0].text);
        Assert.Equal("0", statistics.engineBlownText.text);
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void FreeRace_LostInFirstGearTakesTheBetKeepsTheRivalsAndCountsTheBlownEngine()
    {
        // Set before the load: a free race, not a sponsorship one, and 300 to lose.
        SponsorshipRace.sponsorship = false;
        RaceManager.loseMoney = 300;
        Play p = Race("LoadCity");
        // Written after the scene has loaded; what counts is the money read at the race's end.
        ZPlayerPrefs.SetInt("Money", 1000);
        PlayerPrefs.SetInt("FirstRaceTutorialInMyRace", 7);
        // With float.MaxValue the car stays in first gear, the engine is expected to blow, and a
        // rival finishes first.
        Assert.Contains("[Canvas/PanelRace/position] text \"2\"", Drive(p, float.MaxValue));
        // 1000 − 300 = 700 after the loss.
        Assert.Equal(700, ZPlayerPrefs.GetInt("Money"));
        // A loss leaves the counter at 7, so the rivals stay as they were.
        Assert.Equal(7, PlayerPrefs.GetInt("FirstRaceTutorialInMyRace"));
        Assert.Equal(1, PlayerPrefs.GetInt("StatisticPositionSecond"));
        Assert.Equal(1, PlayerPrefs.GetInt("StatisticBlownEngine"));
        // Race gave slot 1 five bars, and the race takes one.
        Assert.Equal(4, PlayerPrefs.GetInt("KeyBar_slot_1"));
    }

    [Fact]
    public void PlayerNitro_BoughtBurnsItsTunedSecondsOnceAndPushesTheCarAheadOfTheSameRaceWithout()
    {
        float[] reached = new float[2];
        // Run 0 buys nothing, run 1 buys the second nitro stage with Button2; otherwise both runs
        // take the same commands, so the z reached at the end compares them.
        for (int bought = 0; bought < 2; bought++)
        {
            Play p = new Play();
            ZPlayerPrefs.SetInt("Money", 3000);
            ZPlayerPrefs.SetInt("ReputationPoints", 800);
            p.Start().Run("wait 1");
            if (bought == 1)
                p.Run("tap Nitrous.GreatCar", "wait 0.1", "tap Nitrous.Button2", "tap Nitrous.Instal", "wait 0.2");
            p.Run("tap RandomStartRace.StartRaceCity", "wait 2.5", "tap Vehicle_1(Clone):ControlCar.GearUp", "wait 4");
            CarController car = PlayerCar.GetComponent<CarController>();
            ControlCar control = car.GetComponent<ControlCar>();
            // 5.5 s after the nitro tap.
            string burn = p.Run("tap Vehicle_1(Clone):ControlCar.Nos", "wait 5.5");
            Assert.Equal(bought == 0, control.n2o_2);
            // The half-empty bar prints only in the run with the stage; the stub Image prints a
            // fill line only when its two-decimal value changes on an active object.
            Assert.Equal(bought == 0, !burn.Contains("[Canvas/PanelRace/barNos] fill 0.50"));
            string spent = p.Run("wait 0.2", "tap Vehicle_1(Clone):ControlCar.Nos");
            Assert.True(control.n2o_2);
            // Math.Max turns a time that ran below zero into 0, so a spent burn compares equal to
            // 0 within two decimals; without the stage n2oTime is expected to stay at 5.6.
            Assert.Equal(bought == 0 ? 5.6f : 0, Math.Max(car.n2oTime, 0), 2);
            Assert.Equal(bought == 1, spent.Contains("[Canvas/PanelRace/barNos] fill 0.00"));
            reached[bought] = PlayerCar.position.z;
        }
        // The bought stage must leave the car more than 50 units further along z.
        Assert.True(reached[1] > reached[0] + 50);
    }

    [Fact]
    public void Sponsorship_RaceWonMarksItsSlotCompletedBackInTheGarage()
    {
        Play p = new Play();
        ZPlayerPrefs.SetInt("Money", 1000);
        // Against three rivals, two of them with nitrous, the player's car needs its own.
        Sponsor(p, 4);
        // Set and saved before the start so the race scene's car loads the nitro stage.
        Play.Find<SaveParametrs>().n2o_2 = 1;
        Play.Find<SaveLoadMenu>().SaveCar();
        p.Run("tap SponsorshipRace.Engine_1_Start", "wait 2");
        Assert.Contains("[Canvas/PanelRace/position] text \"1\"", Drive(p, 7000, true));
        Assert.True(SponsorshipRace.sponsorshipWin);
        // Money stays at 1000: a won sponsorship race is expected to change no money.
        Assert.Equal(1000, ZPlayerPrefs.GetInt("Money"));
        // 3.1 s back to LoadMenu and 1 s for the garage to start before the panel is reopened.
        p.Run("wait 3.1", "wait 1", "tap SponsorshipRace.OpenPanel", "tap SponsorshipRace.OpenEnginePanel");
        Assert.True(Play.Find<SponsorshipRace>().engineComplited[0].activeSelf);
        Assert.False(Play.Find<SponsorshipRace>().engineButton[0].activeSelf);
    }

    [Fact]
    public void RaceScene_StartsOutOfTheGarageSpawnsTheCityAndGivesTheStartSignal()
    {
        // Left true as if the player came from the garage; the race scene is expected to clear it.
        ManagerGarage.garage = true;
        Play p = Race("LoadCity", 0, "ControlCarPlayer");
        Assert.False(ManagerGarage.garage);
        Assert.Equal(1, Time.timeScale);
        Assert.NotNull(GameObject.Find("City(Clone)"));
        Assert.NotNull(GameObject.FindGameObjectWithTag("Player"));
        // At 1.1 s the left control and the start flag are still off.
        p.Run("wait 1");
        Assert.False(Play.Find<PanelRaceBut>().lf.activeSelf);
        Assert.False(StartTelemetry.startRace);
        // At about 4.1 s the countdown reads 1 and the race has started.
        Assert.Contains("[Canvas/PanelRace/timeStart] text \"1\"", p.Run("wait 3"));
        Assert.True(StartTelemetry.startRace);
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void AiOpponent_DrivesFromTheSignalShiftsByRpmPushesNitroPassesTrafficAndCapsSteering()
    {
        Play p = Race("LoadBridge", 1);
        // Rival level 1 brings two AiEnemy cars.
        Assert.Equal(2, All<AiEnemy>().Length);
        CarController car = In<CarController>("Enemy_2");
        ControlCar control = car.GetComponent<ControlCar>();
        CarController player = GameObject.FindGameObjectWithTag("Player").GetComponent<CarController>();
        // At 3.9 s, before the signal, no torque reaches the wheels; by 4.4 s the car is in first
        // gear and moving.
        p.Run("wait 3.8");
        Assert.Equal(0, car.wheelCol[0].motorTorque);
        p.Run("wait 0.5");
        Assert.Equal(1, car.currentGear);
        Assert.True(car.wheelCol[0].motorTorque > 0 && car.speedRb > 0 && car.transform.position.z > 0);
        // The first rival, in lane 1, moves to a free lane behind the traffic car ahead of it there.
        ControlCar first = In<ControlCar>("Enemy_1");
        Transform traffic = GameObject.Find("TrafficCar_1").transform;
        // first.x starts at 1, the lane the rival sets off in; any other value means it has begun
        // to change lane.
        Until(p, () => first.x != 1);
        // The traffic car was 5 to 60 units ahead when the move began.
        Assert.InRange(traffic.position.z - first.transform.position.z, 5, 60);
        p.Run("wait 2");
        // Past the middle of lanes 1 and 2, (−5.25 + −1.75) / 2 = −3.5, so it is in lane 2 or
        // further right.
        Assert.True(first.transform.position.x > (Lane(1) + Lane(2)) / 2);
        // Shifts past powerRpm + 600: fourth gear about 10 s after the signal, with its nitro burning.
        p.Run("wait " + (14.3f - Time.time));
        Assert.Equal(4, car.currentGear);
        // While the burn runs, n2oTime lies between 0 and 2.9 and n2o_2 is false.
        Assert.InRange(car.n2oTime, 0, 2.9f);
        Assert.False(control.n2o_2);
        Assert.InRange(car.speedRb, 150, 200);
        // The player, still in neutral, stands.
        Assert.Equal(0, player.speedRb);
        // With no GearUp the player's car stands at idle rpm.
        Assert.Equal(player.idleRpm, player.rpm);

        // CarController is turned off so its update does not overwrite the speed and torque set by
        // hand; the next frame's steering cap for speed 130 and torque 600 is expected to be 8.
        car.enabled = false;
        car.speedRb = 130;
        car.engineTorq = 600;
        p.Run("wait 0.02");
        Assert.Equal(8, control.maxSteer);
    }

    [Fact]
    public void Traffic_AcceleratesUnderItsLimitBrakesAboveSteersToItsLaneAndSoundsOnThePlayer()
    {
        Play p = Race("LoadCity");
        CarTrafficController traffic = In<CarTrafficController>("TrafficCar_1");
        // Traffic limits fall between 50 and 60, and under the limit the wheels get the full
        // engine power.
        Assert.InRange(traffic.maxSpeed, 50, 60);
        Assert.Equal(traffic.powerEngine, traffic.WheelColliders[0].motorTorque);
        traffic.maxSpeed = 0;
        // A limit of 0 puts it over speed and 2 units right puts it off its lane: after a frame it
        // brakes at four times maxBrake, drives no torque and steers left.
        traffic.transform.position += new Vector3(2, 0, 0);
        p.Run("wait 0.1");
        Assert.Equal(4 * traffic.maxBrake, traffic.WheelColliders[0].brakeTorque);
        Assert.Equal(0, traffic.WheelColliders[0].motorTorque);
        Assert.True(traffic.WheelColliders[0].steerAngle < 0);

        // The bus, turned off its lane, steers back to its next waypoint; after the last it starts the list again.
        AiVehicleTraffic bus = Play.Find<AiVehicleTraffic>();
        bus.transform.eulerAngles = new Vector3(0, 30, 0);
        Vector3 at = bus.transform.position;
        p.Run("wait 0.1");
        Vector3 moved = bus.transform.position - at;
        // Facing 30° from +z toward +x, it moves cos 30° ≈ 0.87 along z for every sin 30° = 0.5
        // along x, so z > x > 0.
        Assert.True(moved.z > moved.x && moved.x > 0);
        p.Run("wait 1.9");
        // 2 s later it has reached its first waypoint and aims at index 1.
        Assert.Equal(1, bus.currentPoint);
        // Index 49 at the point named point_50: reaching the last point sends it back to index 0.
        bus.currentPoint = 49;
        bus.transform.position = GameObject.Find("point_50").transform.position;
        p.Run("wait 0.02");
        Assert.Equal(0, bus.currentPoint);
        Assert.Empty(EngineHost.Exceptions);

        // The player drives by: the stopped car in the next lane sounds its horn while it passes and
        // for a second after; the one ahead in its lane is heard as the player catches it.
        Horn horn = traffic.GetComponent<Horn>();
        AudioTr passing = In<AudioTr>("TrafficCar_2");
        p.Run("tap Vehicle_1(Clone):ControlCar.GearUp");
        // Within 4 units before the stopped car its horn sounds; it stops 1.1 s after the player
        // is 5 units past.
        Until(p, () => PlayerCar.position.z > traffic.transform.position.z - 4);
        Assert.True(horn.horn.isPlaying);
        Until(p, () => PlayerCar.position.z > traffic.transform.position.z + 5);
        p.Run("wait 1.1");
        Assert.False(horn.horn.isPlaying);
        Assert.False(passing.cars.isPlaying);
        // The moving car ahead in the lane is heard once the player comes within 4 units.
        Until(p, () => PlayerCar.position.z > passing.transform.position.z - 4);
        Assert.True(passing.cars.isPlaying);
    }

    [Fact]
    public void EngineSound_LayersFollowRpmWithNitroAndShiftSoundsAndExtrasByCameraDistance()
    {
        Play p = Race("LoadCity");
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        SoundCar sound = player.GetComponent<SoundCar>();
        CarController car = player.GetComponent<CarController>();
        // CarController is off so the 1100 rpm set by hand stays for the frame.
        car.enabled = false;
        car.rpm = 1100;
        player.GetComponent<ControlCar>().n2o_2 = false;
        p.Run("wait 0.02");
        Assert.Equal(1, sound.engine[0].volume);
        // Pitch is rpm over the first layer's reference rpm: 1100 over a reference of 1000 would
        // give 1.1.
        Assert.Equal(1100f / sound.rpmSimple[0], sound.engine[0].pitch);
        Assert.Equal(1, sound.engine[1].volume, 3);
        Assert.Equal(0, sound.engine[2].volume);
        // With n2o_2 set false, the nitro sound is expected to play.
        Assert.True(sound.nos.isPlaying);
        sound.nosSound = false;
        // With the nitro sound flag off and rpm 700 over powerRpm, the shift is expected to stop
        // the nitro sound and play the exhaust effect.
        car.rpm = car.powerRpm + 700;
        player.GetComponent<ControlCar>().GearUp();
        p.Run("wait 0.02");
        Assert.False(sound.nos.isPlaying);
        Assert.True(sound.excEffect.isPlaying);

        LODLevel lod = Play.Find<LODLevel>();
        // Near the camera the shadow object is off and the canvas on; moved 100 units further, the
        // canvas and sound objects are turned off.
        Assert.False(lod.shadowCar.activeSelf);
        Assert.True(lod.canvas.activeSelf);
        lod.transform.position += new Vector3(0, 0, 100);
        p.Run("wait 0.02");
        Assert.False(lod.canvas.activeSelf || lod.soundCar.activeSelf);
    }

    [Fact]
    public void RaceRestart_AfterTheVideoReloadsTheMapOnceAndTheRepairPanelOpens()
    {
        Play p = Race("LoadBridge");
        p.Run("wait 3.5");
        VideoRestart restart = Play.Find<VideoRestart>();
        Assert.True(restart.buttonRestart.activeSelf);
        // The video restart reloads the map and counts restartBut to 2.
        Assert.Contains("> scene LoadBridge", p.Run("tap VideoRestart.Restart", "wait 0.02"));
        Assert.Equal(2, RaceStatistic.restartBut);
        // The race is then driven to its end before the next one loads.
        Assert.Contains("PanelRace/position", Drive(p, 7000));
        // The race ended: the next race, on another map, restarts by video into its own map.
        p = Race("LoadCityReverce");
        p.Run("wait 3.5");
        Assert.Contains("> scene LoadCityReverce", p.Run("tap VideoRestart.Restart", "wait 0.02"));
        p.Run("tap VideoRestart.RepairCar");
        // GameObject.Find finds only active objects, so finding PanelRepair shows it opened.
        Assert.True(GameObject.Find("PanelRepair").activeSelf);
    }

    static void ResetBowling()
    {
        // Bowling's series lives in statics (attempt count, per-attempt scores, strike flag);
        // clearing them starts each test on a fresh ten-attempt series.
        EveryRaceBowling.attempt = 0;
        EveryRaceBowling.scoreAtempt = new int[10];
        EveryRaceBowling.strike = false;
    }

    /// <summary>One bowling attempt driven down a lane: out of neutral at the signal, into the lane, on
    /// past the pins until the score panel opens. The pins that stood in the lane, and only they, fell.</summary>
    static EveryRaceBowling Bowl(Play p, int lane)
    {
        // Loaded directly; 3 s covers the start countdown before the car leaves neutral and turns
        // into the lane.
        EngineHost.LoadScene("loadBowling");
        p.Run("wait 3", "tap ControlCar.GearUp", "tap ControlCar.Road" + lane);
        EveryRaceBowling bowling = Play.Find<EveryRaceBowling>();
        // The score panel opens once the car has gone past the pins.
        Until(p, () => bowling.panelScore.activeSelf);
        return bowling;
    }

    [Fact]
    public void Bowling_ScoresThePinsInTheLaneDrivenPausesAndGoesOnToTheNext()
    {
        ResetBowling();
        Play p = new Play();
        EveryRaceBowling bowling = Bowl(p, 2);
        // Lane 2 holds 6 pins; lane 3 on the next attempt holds 1, so the total goes 6 + 1 = 7.
        Assert.Equal("6", bowling.scoreAttemptText[0].text);
        Assert.Equal("6", bowling.totalScoreText.text);
        Assert.Equal(1, EveryRaceBowling.attempt);
        p.Run("tap EveryRaceBowling.Pause");
        Assert.Equal(0, Time.timeScale);
        Assert.True(AudioListener.pause && bowling.pause.activeSelf);
        p.Run("tap EveryRaceBowling.Resume");
        Assert.Equal(1, Time.timeScale);
        Assert.False(AudioListener.pause);
        // Next reloads bowling for the following attempt.
        Assert.Contains("> scene loadBowling", p.Run("tap EveryRaceBowling.NextButton", "wait 1.5"));
        bowling = Bowl(p, 3);
        Assert.Equal("1", bowling.scoreAttemptText[1].text);
        Assert.Equal("7", bowling.totalScoreText.text);

        // The tenth attempt skipped from the pause menu: the next score panel ends the series, and the
        // next series counts from its own first attempt.
        EveryRaceBowling.attempt = 9;
        p.Run("tap EveryRaceBowling.Pause", "tap EveryRaceBowling.NextPause", "wait 1.5");
        Bowl(p, 2);
        // The score panel after the skipped tenth ends the series and returns to LoadMenu.
        Assert.Contains("> scene LoadMenu", p.Run("tap EveryRaceBowling.NextButton", "wait 1.5"));
        bowling = Bowl(p, 2);
        // The next series starts over: 6 for lane 2 and attempt 1.
        Assert.Equal("6", bowling.totalScoreText.text);
        Assert.Equal(1, EveryRaceBowling.attempt);
    }

    [Fact]
    public void Bowling_StrikeAddsFiveToTheNextAttemptAndTheTenthWinsTheAward()
    {
        ResetBowling();
        Play p = new Play();
        EveryRaceBowling.attempt = 9;
        // Nine strikes score 90, and the strike flag adds 5 to the tenth attempt's 6 pins: 90 + 6
        // + 5 = 101.
        EveryRaceBowling.scoreAtempt = new[] { 10, 10, 10, 10, 10, 10, 10, 10, 10, 0 };
        EveryRaceBowling.strike = true;
        EveryRaceBowling bowling = Bowl(p, 2);
        Assert.Equal("101", bowling.totalScoreText.text);
        p.Run("tap EveryRaceBowling.NextButton");
        Assert.True(bowling.panelWin.activeSelf);
        // The award is stored under the server's award day.
        Assert.Equal(1, ZPlayerPrefs.GetInt("award_" + ServerDataQuest.awardDay));
        Assert.Contains("> scene LoadMenu", p.Run("tap EveryRaceBowling.WinButton", "wait 1.5"));
    }

    [Fact]
    public void SlalomScoresTheGateDrivenThroughOnceAndTheLiftStopsWhenACarReachesIt()
    {
        // The gates stand in lanes 3 and 2 by turns, 100 apart: the player in lane 2 drives through the second.
        Play p = Race("loadWarehouse");
        p.Run("tap Vehicle_1(Clone):ControlCar.GearUp");
        Until(p, () => PlayerCar.position.z > 250);
        Assert.Equal("1", SpeedSlalom.instance.scoreText.text);
        Assert.True(GameObject.Find("Gate_1").activeSelf);
        // The gate driven through is gone or inactive, so GameObject.Find no longer finds it; the
        // missed one stays.
        Assert.Null(GameObject.Find("Gate_2"));

        p = Race("LoadBridge");
        p.Run("wait 9.1");
        LiftTrackRandom lift = Play.Find<LiftTrackRandom>();
        // 9.1 s in, the lift's Animator is running; a car within 3 units stops it.
        Assert.True(lift.GetComponent<Animator>().enabled);
        p.Run("tap Vehicle_1(Clone):ControlCar.GearUp");
        Until(p, () => PlayerCar.position.z > lift.transform.position.z - 3);
        Assert.False(lift.GetComponent<Animator>().enabled);
    }

    [Fact]
    public void Difficulty_OnlineStoresTheServerTablesInAiLvl()
    {
        string proxy = Environment.GetEnvironmentVariable("http_proxy");
        // server.Urls.First() is the address the test server listens on.
        WebApplication server = GameServer.Start(0);
        // The WWW stub reads http_proxy on each request, so the game's requests go to this test
        // server whatever host they name.
        Environment.SetEnvironmentVariable("http_proxy", server.Urls.First());
        try
        {
            Play p = Race("LoadCity", 1);
            p.Run("wait 1");
            Assert.Equal(60, AiLvl.medium[0]);
            Assert.Equal(35, AiLvl.lenght[3]);
            // The tables from the server land in AiLvl and in prefs such as LvlMedium_8.
            Assert.Equal(80, PlayerPrefs.GetInt("LvlMedium_8"));
        }
        finally
        {
            // Put back, and the server stopped, even when an assert fails, so later tests send no
            // requests through it.
            Environment.SetEnvironmentVariable("http_proxy", proxy);
            server.StopAsync().Wait();
        }
    }

    [Fact]
    public void Difficulty_OfflineFirstStartSeedsTheDefaults()
    {
        // No test server here; on this first race the built-in tables are expected.
        Play p = Race("LoadCity");
        p.Run("wait 1");
        Assert.Equal(50, AiLvl.low[7]);
        Assert.Equal(new[] { 10, 30, 10, 10, 10, 10 }, AiLvl.lenght);
        Assert.Equal(1, PlayerPrefs.GetInt("FirstRace"));
    }

    [Fact]
    public void Repair_VideoAddsABarThenWaitsGoldFillsTheBarsAndEachRefreshesTheRaceButtons()
    {
        Play p = new Play();
        PlayerPrefs.SetInt("CurrentSlot", 1);
        // The refill clock is set to now, so no bar refills; with 0 bars the maps stay locked.
        PlayerPrefs.SetInt("UptimeRepairSlot_1", GarageTests.Uptime());
        ZPlayerPrefs.SetInt("Gold", 25);
        p.Start().Run("wait 1.1");
        MyRaceButton maps = Play.Find<MyRaceButton>();
        Assert.False(maps.maps[0].interactable);
        // The garage's video, played after the free-gold panel has started, pays its own bar, no prize wheel.
        Assert.DoesNotContain("panelRandom", p.Run("tap VideoRepair:VideoGarageManager.PlayVideo"));
        Assert.Equal(1, PlayerPrefs.GetInt("KeyBar_slot_1"));
        // Transform.Find also finds inactive children, unlike GameObject.Find, so the hidden panel
        // can be reached and opened.
        GameObject myRepair = maps.transform.parent.Find("PanelRepairMyRace").gameObject;
        myRepair.SetActive(true);
        p.Run("wait 0.02", "tap VideoRepairMyRace:VideoGarageManager.PlayVideo");
        // Each video adds one bar, 0 → 1 → 2, and with two bars the race button works.
        Assert.Equal(2, PlayerPrefs.GetInt("KeyBar_slot_1"));
        Assert.True(Play.Find<RaceManager>().race.interactable);

        p.Run("tap PanelRepairMyRace:PanelRepair.GoldREpair", "wait 0.6");
        Assert.Equal(10, PlayerPrefs.GetInt("KeyBar_slot_1"));
        // 25 − 15 = 10 gold fills the bars from 2 to 10 and closes the panel.
        Assert.Equal(15, ZPlayerPrefs.GetInt("Gold"));
        Assert.True(maps.maps[0].interactable && Play.Find<TurnamentManager>().race.interactable && StoryRace.instance.race.interactable);
        Assert.False(myRepair.activeSelf);

        // The garage's video waits 300 s after the last one; with less than 10 gold there is no gold repair.
        GameObject.Find("Canvas").transform.Find("PanelRepair").gameObject.SetActive(true);
        p.Run("tap VideoRepair:VideoGarageManager.OpenPanel", "wait 1.1");
        // Reopened within 300 s of the last video, so the waiting panel shows.
        Assert.True(In<VideoGarageManager>("VideoRepair").panelTime.activeSelf);
        ZPlayerPrefs.SetInt("Gold", 5);
        p.Run("tap PanelRepair:PanelRepair._Start");
        // With 5 gold, below 10, the gold repair button is hidden.
        Assert.False(In<PanelRepair>("PanelRepair").butGoldRepair.activeSelf);
    }
}
