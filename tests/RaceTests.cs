// The race side: the garage's race menus, the race scenes with their cars and traffic, bowling, slalom,
// the difficulty tables and repair. Physics is a stand-in, so triggers are delivered by calling them.
using System;
using System.Linq;
using System.Reflection;
using Microsoft.AspNetCore.Builder;
using UnityEngine;
using Xunit;

public class RaceTests
{
    static T In<T>(string name) where T : Component
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    static T[] All<T>() where T : Component
    {
        return EngineHost.SceneObjects().Select(go => go.GetComponent<T>()).Where(c => c != null).ToArray();
    }

    /// <summary>Delivers a trigger message from an object of that tag, as a collision would.</summary>
    static void Touch(Component c, string message, string tag)
    {
        GameObject other = new GameObject(tag) { tag = tag };
        c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
            .Invoke(c, new object[] { other.AddComponent<Collider>() });
    }

    /// <summary>A race scene loaded as the garage's race buttons load it, with repair bars on slot 1.</summary>
    static Play Race(string scene, int enemy = 0, string pref = "CurrentSlot")
    {
        Play p = new Play();
        PlayerPrefs.SetInt(pref, 1);
        PlayerPrefs.SetInt("CurrentSlot", 1);
        PlayerPrefs.SetInt("KeyBar_slot_1", 5);
        RandomStartRace.lvlEnemy = enemy;
        RandomStartRace.lvlTraffic = 0;
        EngineHost.LoadScene(scene);
        p.Run("wait 0.1");
        return p;
    }

    [Fact]
    public void FreeRace_StakesByLevelFirstTiersAndEachMapLoadsItsScene()
    {
        string[][] maps = { new[] { "StartRaceCity", "LoadCity" }, new[] { "StartRaceCity2", "LoadCityReverce" },
            new[] { "StartRaceBridge", "LoadBridge" }, new[] { "StartRaceWarehouse", "loadWarehouse" } };
        foreach (string[] map in maps)
        {
            Play p = new Play();
            RpManager.lvlPlayer = 10;
            p.Start();
            RandomStartRace race = Play.Find<RandomStartRace>();
            // Before the tutorial: one opponent at low stakes (80-129 at level 10), the lightest traffic.
            Assert.InRange(int.Parse(race.enemy1.text), 80, 129);
            Assert.True(race.en_1.activeSelf && race.tr_1.activeSelf);
            Assert.False(race.en_2.activeSelf || race.tr_2.activeSelf);
            Assert.Contains(race.racer_1.text, race.nameRacers);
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

        PlayerPrefs.SetInt("FirstRaceTutorialInMyRace", 11);
        p.Start();
        p.Run("wait 3.1");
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
        Assert.True(sponsor.buttonRace[0].interactable);
        Assert.True(sponsor.engineButton[0].activeSelf);
        Assert.True(sponsor.engineComplited[1].activeSelf);
        Assert.True(sponsor.engineNeed[2].activeSelf && !sponsor.engineButton[2].activeSelf);
        Assert.Matches("> scene (LoadCity|LoadCityReverce|LoadBridge|loadWarehouse)", p.Run("tap SponsorshipRace.Engine_1_Start", "wait 2"));
        Assert.Equal(1, SponsorshipRace.engineRace);
        Assert.Equal(2, RandomStartRace.lvlEnemy);
    }

    [Fact]
    public void Sponsorship_WithEmptyRepairBarsTheRaceButtonsStayOff()
    {
        Assert.False(Sponsor(new Play(), 0).buttonRace[0].interactable);
    }

    /// <summary>Drives the player's car to the finish as a player would: out of neutral at the start,
    /// then a typed shift each time the rpm passes shiftRpm. Returns what the race printed.</summary>
    static string Drive(Play p, float shiftRpm)
    {
        CarController car = GameObject.FindGameObjectWithTag("Player").GetComponent<CarController>();
        string seen = p.Run("tap Vehicle_1(Clone):ControlCar.GearUp", "wait 4");
        for (int i = 0; i < 600 && !seen.Contains("PanelRace/position"); i++)
            seen += p.Run(car.rpm > shiftRpm ? "tap Vehicle_1(Clone):ControlCar.GearUp" : "wait 0.1");
        return seen;
    }

    [Fact]
    public void FreeRace_WonByShiftingUpPaysTheWinCountsThePlaceAndTakesARepairBar()
    {
        Play p = new Play();
        ZPlayerPrefs.SetInt("Money", 1000);
        p.Start().Run("wait 1", "set bet 300", "tap RandomStartRace.StartRaceCity", "wait 2.5");
        Assert.Equal(RandomStartRace.money + 300, RaceManager.cashMoney);
        int win = RaceManager.cashMoney;
        Assert.Contains("[Canvas/PanelRace/position] text \"1\"", Drive(p, 7000));
        Assert.Contains("> scene LoadMenu", p.Run("wait 3.1"));
        Assert.Equal(1000 + win, ZPlayerPrefs.GetInt("Money"));
        Assert.Equal(9, PlayerPrefs.GetInt("KeyBar_slot_1"));
        Statistics statistics = Play.Find<Statistics>();
        Assert.Equal("1", statistics.allRace.text);
        Assert.Equal("1", statistics.positionText[0].text);
        Assert.Equal("0", statistics.engineBlownText.text);
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void FreeRace_LostInFirstGearTakesTheBetAndCountsTheBlownEngine()
    {
        SponsorshipRace.sponsorship = false;
        RaceManager.loseMoney = 300;
        Play p = Race("LoadCity");
        ZPlayerPrefs.SetInt("Money", 1000);
        Assert.Contains("[Canvas/PanelRace/position] text \"2\"", Drive(p, float.MaxValue));
        Assert.Equal(700, ZPlayerPrefs.GetInt("Money"));
        Assert.Equal(1, PlayerPrefs.GetInt("StatisticPositionSecond"));
        Assert.Equal(1, PlayerPrefs.GetInt("StatisticBlownEngine"));
        Assert.Equal(4, PlayerPrefs.GetInt("KeyBar_slot_1"));
    }

    [Fact]
    public void Sponsorship_RaceWonMarksItsSlotCompletedBackInTheGarage()
    {
        Play p = new Play();
        ZPlayerPrefs.SetInt("Money", 1000);
        Sponsor(p, 4);
        p.Run("tap SponsorshipRace.Engine_1_Start", "wait 2");
        Assert.Contains("[Canvas/PanelRace/position] text \"1\"", Drive(p, 7000));
        Assert.True(SponsorshipRace.sponsorshipWin);
        Assert.Equal(1000, ZPlayerPrefs.GetInt("Money"));
        p.Run("wait 3.1", "wait 1", "tap SponsorshipRace.OpenPanel", "tap SponsorshipRace.OpenEnginePanel");
        Assert.True(Play.Find<SponsorshipRace>().engineComplited[0].activeSelf);
        Assert.False(Play.Find<SponsorshipRace>().engineButton[0].activeSelf);
    }

    [Fact]
    public void RaceScene_StartsOutOfTheGarageSpawnsTheCityAndGivesTheStartSignal()
    {
        ManagerGarage.garage = true;
        Play p = Race("LoadCity", 0, "ControlCarPlayer");
        Assert.False(ManagerGarage.garage);
        Assert.Equal(1, Time.timeScale);
        Assert.NotNull(GameObject.Find("City(Clone)"));
        Assert.NotNull(GameObject.FindGameObjectWithTag("Player"));
        p.Run("wait 1");
        Assert.False(Play.Find<PanelRaceBut>().lf.activeSelf);
        Assert.False(StartTelemetry.startRace);
        Assert.Contains("[Canvas/PanelRace/timeStart] text \"1\"", p.Run("wait 3"));
        Assert.True(StartTelemetry.startRace);
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void AiOpponent_DrivesFromTheSignalShiftsByRpmPushesNitroAndCapsSteering()
    {
        Play p = Race("LoadBridge", 1);
        Assert.Equal(2, All<AiEnemy>().Length);
        AiEnemy ai = Play.Find<AiEnemy>();
        CarController car = ai.GetComponent<CarController>();
        ControlCar control = ai.GetComponent<ControlCar>();
        CarController player = GameObject.FindGameObjectWithTag("Player").GetComponent<CarController>();
        p.Run("wait 3.8");
        Assert.Equal(0, car.wheelCol[0].motorTorque);
        p.Run("wait 0.5");
        Assert.Equal(1, car.currentGear);
        Assert.True(car.wheelCol[0].motorTorque > 0 && car.speedRb > 0 && car.transform.position.z > 0);
        // Shifts past powerRpm + 600: fourth gear about 10 s after the signal, with its nitro burning.
        p.Run("wait 10");
        Assert.Equal(4, car.currentGear);
        Assert.InRange(car.n2oTime, 0, 2.9f);
        Assert.False(control.n2o_2);
        Assert.InRange(car.speedRb, 150, 200);
        // The player, still in neutral, stands.
        Assert.Equal(0, player.speedRb);
        Assert.Equal(player.idleRpm, player.rpm);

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
        Assert.InRange(traffic.maxSpeed, 50, 60);
        Assert.Equal(traffic.powerEngine, traffic.WheelColliders[0].motorTorque);
        traffic.maxSpeed = 0;
        traffic.transform.position += new Vector3(2, 0, 0);
        p.Run("wait 0.1");
        Assert.Equal(4 * traffic.maxBrake, traffic.WheelColliders[0].brakeTorque);
        Assert.Equal(0, traffic.WheelColliders[0].motorTorque);
        Assert.True(traffic.WheelColliders[0].steerAngle < 0);

        Horn horn = traffic.GetComponent<Horn>();
        Touch(horn, "OnTriggerEnter", "CarPlayer");
        Assert.True(horn.horn.isPlaying);
        Touch(horn, "OnTriggerExit", "CarPlayer");
        p.Run("wait 1.1");
        Touch(horn, "OnTriggerEnter", "CarPlayer");
        Assert.False(horn.horn.isPlaying);
        AudioTr passing = In<AudioTr>("TrafficCar_2");
        Touch(passing, "OnTriggerEnter", "CarPlayer");
        Assert.True(passing.cars.isPlaying);

        p.Run("wait 2");
        Assert.Equal(1, Play.Find<AiVehicleTraffic>().currentPoint);
    }

    [Fact]
    public void EngineSound_LayersFollowRpmWithNitroAndShiftSoundsAndExtrasByCameraDistance()
    {
        Play p = Race("LoadCity");
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        SoundCar sound = player.GetComponent<SoundCar>();
        CarController car = player.GetComponent<CarController>();
        car.enabled = false;
        car.rpm = 1100;
        player.GetComponent<ControlCar>().n2o_2 = false;
        p.Run("wait 0.02");
        Assert.Equal(1, sound.engine[0].volume);
        Assert.Equal(1100f / sound.rpmSimple[0], sound.engine[0].pitch);
        Assert.Equal(1, sound.engine[1].volume, 3);
        Assert.Equal(0, sound.engine[2].volume);
        Assert.True(sound.nos.isPlaying);
        sound.nosSound = false;
        car.rpm = car.powerRpm + 700;
        player.GetComponent<ControlCar>().GearUp();
        p.Run("wait 0.02");
        Assert.False(sound.nos.isPlaying);
        Assert.True(sound.excEffect.isPlaying);

        LODLevel lod = Play.Find<LODLevel>();
        Assert.False(lod.shadowCar.activeSelf);
        Assert.True(lod.canvas.activeSelf);
        lod.transform.position += new Vector3(0, 0, 100);
        p.Run("wait 0.02");
        Assert.False(lod.canvas.activeSelf || lod.soundCar.activeSelf);
    }

    [Fact]
    public void RaceRestart_AfterTheVideoReloadsTheMapOnceAndTheRepairPanelOpens()
    {
        RaceStatistic.restartBut = 1;
        Play p = Race("LoadBridge");
        p.Run("wait 3.5");
        VideoRestart restart = Play.Find<VideoRestart>();
        Assert.True(restart.buttonRestart.activeSelf);
        Assert.Contains("> scene LoadBridge", p.Run("tap VideoRestart.Restart", "wait 0.02"));
        Assert.Equal(2, RaceStatistic.restartBut);
        p.Run("tap VideoRestart.RepairCar");
        Assert.True(GameObject.Find("PanelRepair").activeSelf);
    }

    static void ResetBowling()
    {
        EveryRaceBowling.attempt = 0;
        EveryRaceBowling.scoreAtempt = new int[10];
        EveryRaceBowling.strike = false;
    }

    /// <summary>One bowling attempt: the pins stand, some fall onto the road, the car passes the finish.</summary>
    static EveryRaceBowling Bowl(Play p, int fallen)
    {
        EngineHost.LoadScene("loadBowling");
        p.Run("wait 3.5");
        Pin[] pins = All<Pin>();
        Assert.Equal(10, pins.Length);
        foreach (Pin pin in pins.Take(fallen))
            Touch(pin, "OnTriggerEnter", "Road");
        Touch(pins[0], "OnTriggerEnter", "Road");
        EveryRaceBowling bowling = Play.Find<EveryRaceBowling>();
        Touch(bowling, "OnTriggerEnter", "PlayerBody");
        p.Run("wait 5.1");
        return bowling;
    }

    [Fact]
    public void Bowling_ScoresAnAttemptPausesAndGoesOnToTheNext()
    {
        ResetBowling();
        Play p = new Play();
        EveryRaceBowling bowling = Bowl(p, 7);
        Assert.True(bowling.panelScore.activeSelf);
        Assert.Equal("7", bowling.scoreAttemptText[0].text);
        Assert.Equal("7", bowling.totalScoreText.text);
        Assert.Equal(1, EveryRaceBowling.attempt);
        p.Run("tap EveryRaceBowling.Pause");
        Assert.Equal(0, Time.timeScale);
        Assert.True(AudioListener.pause && bowling.pause.activeSelf);
        p.Run("tap EveryRaceBowling.Resume");
        Assert.Equal(1, Time.timeScale);
        Assert.False(AudioListener.pause);
        Assert.Contains("> scene loadBowling", p.Run("tap EveryRaceBowling.NextButton", "wait 1.5"));
    }

    [Fact]
    public void Bowling_StrikeAddsFiveToTheNextAttemptAndTheTenthWinsTheAward()
    {
        ResetBowling();
        Play p = new Play();
        Bowl(p, 10);
        Assert.True(EveryRaceBowling.strike);
        EveryRaceBowling.attempt = 9;
        EveryRaceBowling.scoreAtempt = new[] { 10, 10, 10, 10, 10, 10, 10, 10, 10, 0 };
        EveryRaceBowling bowling = Bowl(p, 6);
        Assert.Equal("101", bowling.totalScoreText.text);
        p.Run("tap EveryRaceBowling.NextButton");
        Assert.True(bowling.panelWin.activeSelf);
        Assert.Equal(1, ZPlayerPrefs.GetInt("award_" + ServerDataQuest.awardDay));
        Assert.Contains("> scene LoadMenu", p.Run("tap EveryRaceBowling.WinButton", "wait 1.5"));
    }

    [Fact]
    public void SlalomCountsEachGateOnceAndTheLiftStopsWhenACarTouchesIt()
    {
        Play p = Race("loadWarehouse");
        PointSlalom gate = Play.Find<PointSlalom>();
        Touch(gate, "OnTriggerEnter", "PlayerBody");
        Assert.Equal("1", SpeedSlalom.instance.scoreText.text);
        Assert.False(gate.gameObject.activeSelf);

        p = Race("LoadBridge");
        p.Run("wait 9.1");
        LiftTrackRandom lift = Play.Find<LiftTrackRandom>();
        Assert.True(lift.GetComponent<Animator>().enabled);
        Touch(lift, "OnTriggerEnter", "Enemy");
        Assert.False(lift.GetComponent<Animator>().enabled);
    }

    [Fact]
    public void Difficulty_OnlineStoresTheServerTablesInAiLvl()
    {
        string proxy = Environment.GetEnvironmentVariable("http_proxy");
        WebApplication server = GameServer.Start(0);
        Environment.SetEnvironmentVariable("http_proxy", server.Urls.First());
        try
        {
            Play p = Race("LoadCity", 1);
            p.Run("wait 1");
            Assert.Equal(60, AiLvl.medium[0]);
            Assert.Equal(35, AiLvl.lenght[3]);
            Assert.Equal(80, PlayerPrefs.GetInt("LvlMedium_8"));
        }
        finally
        {
            Environment.SetEnvironmentVariable("http_proxy", proxy);
            server.StopAsync().Wait();
        }
    }

    [Fact]
    public void Difficulty_OfflineFirstStartSeedsTheDefaults()
    {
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
        PlayerPrefs.SetInt("UptimeRepairSlot_1", GarageTests.Uptime());
        ZPlayerPrefs.SetInt("Gold", 25);
        p.Start().Run("wait 1.1");
        MyRaceButton maps = Play.Find<MyRaceButton>();
        Assert.False(maps.maps[0].interactable);
        // The garage's video, played after the free-gold panel has started, pays its own bar, no prize wheel.
        Assert.DoesNotContain("panelRandom", p.Run("tap VideoRepair:VideoGarageManager.PlayVideo"));
        Assert.Equal(1, PlayerPrefs.GetInt("KeyBar_slot_1"));
        GameObject myRepair = maps.transform.parent.Find("PanelRepairMyRace").gameObject;
        myRepair.SetActive(true);
        p.Run("wait 0.02", "tap VideoRepairMyRace:VideoGarageManager.PlayVideo");
        Assert.Equal(2, PlayerPrefs.GetInt("KeyBar_slot_1"));
        Assert.True(Play.Find<RaceManager>().race.interactable);

        p.Run("tap PanelRepairMyRace:PanelRepair.GoldREpair", "wait 0.6");
        Assert.Equal(10, PlayerPrefs.GetInt("KeyBar_slot_1"));
        Assert.Equal(15, ZPlayerPrefs.GetInt("Gold"));
        Assert.True(maps.maps[0].interactable && Play.Find<TurnamentManager>().race.interactable && StoryRace.instance.race.interactable);
        Assert.False(myRepair.activeSelf);

        // The garage's video waits 300 s after the last one; with less than 10 gold there is no gold repair.
        GameObject.Find("Canvas").transform.Find("PanelRepair").gameObject.SetActive(true);
        p.Run("tap VideoRepair:VideoGarageManager.OpenPanel", "wait 1.1");
        Assert.True(In<VideoGarageManager>("VideoRepair").panelTime.activeSelf);
        ZPlayerPrefs.SetInt("Gold", 5);
        p.Run("tap PanelRepair:PanelRepair._Start");
        Assert.False(In<PanelRepair>("PanelRepair").butGoldRepair.activeSelf);
    }
}
