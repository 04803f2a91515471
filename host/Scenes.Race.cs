// The race side: the garage's race menus (free race, its tutorial, sponsorship, repair by video or gold),
// the four race maps and the bowling scene. The road runs along +z from the start; its four lanes lie
// 3.5 apart, lane 1 on the left.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static readonly string[] racerNames = { "Ace", "Blaze", "Cobra", "Drift", "Echo", "Fury", "Ghost", "Hawk", "Nitro", "Viper" };

    /// <summary>The first component of that type in the scene, made by this or another part.</summary>
    static T InScene<T>() where T : Component
    {
        return EngineHost.SceneObjects().Select(go => go.GetComponent<T>()).FirstOrDefault(c => c != null);
    }

    const float RoadLength = 1000;

    static Vector3 Lane(int lane, float z)
    {
        return new Vector3((lane - 2.5f) * 3.5f, 0, z);
    }

    /// <summary>A box on the object, of that size, its bottom at that height above the object.</summary>
    static BoxCollider Box(GameObject go, float bottom, float width, float height, float length)
    {
        BoxCollider box = go.AddComponent<BoxCollider>();
        box.center = new Vector3(0, bottom + height / 2, 0);
        box.size = new Vector3(width, height, length);
        return box;
    }

    /// <summary>The road's box under the four lanes from the start, its top at the ground.</summary>
    static void Road(float length)
    {
        GameObject road = Make("Road", null);
        road.tag = "Road";
        road.transform.position = new Vector3(0, 0, length / 2);
        Box(road, -1, 4 * 3.5f, 1, length);
    }

    static partial void Races()
    {
        Transform canvas = Obj("Canvas").transform;
        GameObject myRace = Make("MyRace", canvas, typeof(RandomStartRace), typeof(RaceManager), typeof(HardRaceManager));
        RandomStartRace random = myRace.GetComponent<RandomStartRace>();
        random.nameRacers = racerNames;
        // The tiers' marks show as RandomStartRace draws them, the tutorial's copies and panels as it goes.
        HiddenParts(myRace, "en_1", "en_2", "en_3", "tr_1", "tr_2", "tr_3");
        random.button = Make("MyRaceButton", myRace.transform, typeof(MyRaceButton)).GetComponent<MyRaceButton>();
        HiddenParts(random.button.gameObject, "black");
        TurnamentManager turnament = Make("Turnament", myRace.transform, typeof(TurnamentManager)).GetComponent<TurnamentManager>();
        Make("StoryRace", myRace.transform, typeof(StoryRace));
        TutMyRAce tut = Make("TutMyRAce", myRace.transform, typeof(TutMyRAce)).GetComponent<TutMyRAce>();
        tut.randomRace = random;
        tut.raceManager = myRace.GetComponent<RaceManager>();
        HiddenParts(tut.gameObject, "handleRace", "panelDifficyli", "panelTrafic", "handleSlider", "panelYouBet", "panelBet", "panels",
            "handleCity", "en_1", "en_2", "en_3", "tr_1", "tr_2", "tr_3");
        Make("Sponsorship", canvas, typeof(SponsorshipRace));

        // Repair: the garage's panel and video refresh the repair bar, the my-race ones the race buttons.
        // The panels start closed (a button opens them); the garage's video runs from the start and sets up
        // the rewarded ads, the my-race one takes the ad callbacks when its panel opens.
        PanelRepair repair = Shut(Make("PanelRepair", canvas, typeof(PanelRepair))).GetComponent<PanelRepair>();
        repair.keyCrash = InScene<KeyCrash>();
        repair.goldManager = InScene<GoldManager>();
        PanelRepair myRepair = Shut(Make("PanelRepairMyRace", myRace.transform, typeof(PanelRepair))).GetComponent<PanelRepair>();
        myRepair.myRace = true;
        myRepair.myRaceBut = random.button;
        myRepair.turnament = turnament;
        VideoGarageManager video = Make("VideoRepair", canvas, typeof(VideoGarageManager)).GetComponent<VideoGarageManager>();
        video.keyRepair = repair.keyCrash;
        video.panelRepair = repair.gameObject;
        video.panelTime = TimePanel(video.transform, out video.min, out video.sec);
        VideoGarageManager myVideo = Make("VideoRepairMyRace", myRepair.transform, typeof(VideoGarageManager)).GetComponent<VideoGarageManager>();
        myVideo.myrace = true;
        myVideo.raceManager = tut.raceManager;
        myVideo.panelRepair = myRepair.gameObject;
        myVideo.panelTime = TimePanel(myVideo.transform, out myVideo.min, out myVideo.sec);
    }

    /// <summary>The player's car as the race scenes spawn it: SaveParametrs, with the car's saved values,
    /// spawns it at SaveMenuLoad.</summary>
    static void PlayerCar(Vector3 start)
    {
        Make("SaveMenuLoad", null).transform.position = start;
        GameObject save = Make("CarSave", null, typeof(SaveLoadMenu), typeof(SaveParametrs));
        save.tag = "CarSave";
        save.GetComponent<SaveParametrs>().currentCar = 1;
    }

    /// <summary>The race camera, with its Camera below it.</summary>
    static GameObject RaceCamera()
    {
        GameObject camera = Make("Main Camera", null, typeof(CamraCar));
        Make("Camera", camera.transform, typeof(Camera));
        return camera;
    }

    static partial void RaceScene(string map)
    {
        LoadResources city = Make("LoadResources", null, typeof(LoadResources)).GetComponent<LoadResources>();
        city.city = (GameObject)Resources.Load("Maps/" + map, typeof(GameObject));
        LoadResourceLevel level = Make("LoadResourceLevel", null, typeof(LoadResourceLevel)).GetComponent<LoadResourceLevel>();
        HiddenParts(level.gameObject, "canvas");
        Make("FirstStartM", null, typeof(FirstStartM));
        Make("EnemyDifficyli", null, typeof(EnemyDifficyli));
        PlayerCar(Lane(2, 0));
        RaceCamera();
        Road(2 * RoadLength);

        Transform canvas = Obj("Canvas").transform;
        PanelRaceBut panel = Make("PanelRace", canvas, typeof(PanelRaceBut)).GetComponent<PanelRaceBut>();
        GameObject statistic = Make("RaceStatistic", canvas, typeof(RaceStatistic), typeof(VideoRestart));
        statistic.GetComponent<RaceStatistic>().nameMap = EngineHost.CurrentScene;
        statistic.GetComponent<RaceStatistic>().panel = panel;
        // The finish at the end of the road.
        statistic.GetComponent<RaceStatistic>().finish = Make("Finish", null).transform;
        statistic.GetComponent<RaceStatistic>().finish.position = Lane(2, RoadLength);
        VideoRestart restart = statistic.GetComponent<VideoRestart>();
        HiddenParts(statistic, "buttonRestart");
        PanelRepair repair = Shut(Make("PanelRepair", canvas, typeof(PanelRepair))).GetComponent<PanelRepair>();
        repair.videoRestart = restart;
        restart.panelRepaiCar = repair.gameObject;
        VideoGarageManager video = Make("VideoRepair", repair.transform, typeof(VideoGarageManager)).GetComponent<VideoGarageManager>();
        video.videoRestart = restart;
        video.panelRepair = repair.gameObject;

        // One opponent for each tier up to the chosen one, beside the player in lanes 1, 3 and 4. The
        // first has no nitrous (a time below 0 never burns), the others burn theirs for 3 s.
        GameObject car = (GameObject)Resources.Load("Vehical/Prefabs/Vehicle_0", typeof(GameObject));
        int[] lanes = { 1, 3, 4 };
        for (int i = 0; i <= RandomStartRace.lvlEnemy && i < lanes.Length; i++)
        {
            GameObject enemy = (GameObject)Object.Instantiate(car, Lane(lanes[i], 0), Quaternion.identity);
            enemy.name = "Enemy_" + (i + 1);
            enemy.tag = "Enemy";
            // An opponent's box is the car's own, so that it is the one Enemy of the car.
            foreach (BoxCollider box in enemy.GetComponentsInChildren<BoxCollider>())
                Object.Destroy(box.gameObject);
            Box(enemy, 0.2f, 2, 1.2f, 4.5f);
            enemy.AddComponent<AiEnemy>();
            enemy.AddComponent<LODLevel>().effectLight = new[] { Make("effectLight", enemy.transform) };
            enemy.GetComponent<ControlCar>().ai = true;
            enemy.GetComponent<ControlCar>().x = lanes[i];
            enemy.GetComponent<CarController>().n2oTime = i == 0 ? -1 : 3;
        }

        // Traffic ahead, more of it on higher tiers; the first car of each tier sounds its horn, the
        // others are heard passing, by a box a little wider than the car that reaches a car in the next
        // lane. A bus runs the fourth lane's waypoints.
        for (int i = 0; i < 3 * (RandomStartRace.lvlTraffic + 1); i++)
        {
            GameObject traffic = Make("TrafficCar_" + (i + 1), null, typeof(Rigidbody), typeof(CarTrafficController), typeof(AiTraffic), i % 3 == 0 ? typeof(Horn) : typeof(AudioTr));
            traffic.tag = "TrafficCar";
            traffic.transform.position = Lane(1 + i % 4, 80 + 60 * i);
            Box(traffic, 0.2f, 5.5f, 1.2f, 4.5f);
            traffic.GetComponent<CarTrafficController>().WheelColliders = Enumerable.Range(0, 4)
                .Select(w => Make("Wheel_" + w, traffic.transform, typeof(WheelCollider)).GetComponent<WheelCollider>()).ToArray();
        }
        Transform line4 = Make("pointLine4", null).transform;
        for (int i = 1; i <= 50; i++)
            Make("point_" + i, line4).transform.position = Lane(4, 40 * i);
        AiVehicleTraffic bus = Make("Bus", null, typeof(AiVehicleTraffic)).GetComponent<AiVehicleTraffic>();
        bus.tag = "TrafficCar";
        bus.transform.position = Lane(4, 20);
        bus.pointLine4 = line4;
        bus.speed = 10;
        Box(bus.gameObject, 0.2f, 2.5f, 3, 10);

        // The lift and the slalom gates stand across their lanes.
        if (map == "Bridge")
        {
            GameObject lift = Make("Lift", null, typeof(Animator), typeof(LiftTrackRandom));
            lift.GetComponent<Animator>().enabled = false;
            lift.transform.position = new Vector3(0, 0, RoadLength / 2);
            Box(lift, 0, 4 * 3.5f, 4, 2);
        }
        if (map == "Warehouse")
        {
            Make("SpeedSlalom", canvas, typeof(SpeedSlalom));
            for (int i = 1; i <= 5; i++)
            {
                GameObject gate = Make("Gate_" + i, null, typeof(AudioSource), typeof(PointSlalom));
                gate.transform.position = Lane(2 + i % 2, 100 * i);
                Box(gate, 0, 3.5f, 3, 1);
            }
        }
    }

    static partial void BowlingScene()
    {
        Make("LocalizationManagerLevel", null, typeof(LocalizationManagerLevel));
        PlayerCar(Vector3.zero);
        // The lane: the car starts in lane 2, the ten pins stand in a triangle 60 on, its head pin in
        // lane 2 and its rows 1.75 apart across, the box past them ends the attempt.
        Road(100);
        EveryRaceBowling bowling = Make("Bowling", null, typeof(EveryRaceBowling)).GetComponent<EveryRaceBowling>();
        bowling.transform.position = new Vector3(0, 0, 75);
        Box(bowling.gameObject, 0, 4 * 3.5f, 4, 1);
        bowling.playerSpawn = Make("playerSpawn", null).transform;
        bowling.playerSpawn.position = Lane(2, 0);
        bowling.spawnPin = new Transform[10];
        for (int row = 0, i = 0; row < 4; row++)
            for (int col = 0; col <= row; col++, i++)
            {
                bowling.spawnPin[i] = Make("spawnPin[" + i + "]", null).transform;
                bowling.spawnPin[i].position = Lane(2, 60 + row) + new Vector3((col - row / 2f) * 1.75f, 0, 0);
            }
        bowling.posCamera = Make("posCamera", null).transform;
        bowling.posCamera.position = new Vector3(8, 3, 60);
        bowling.posFinishCamera = Make("posFinishCamera", null).transform;
        bowling.posFinishCamera.position = new Vector3(0, 4, 50);
        bowling.pin = (GameObject)Resources.Load("Bowling/Pin", typeof(GameObject));
        bowling._camera = RaceCamera();
        HiddenParts(bowling.gameObject, "panelScore", "panelWin", "pause");
        // One score box for each of the ten attempts.
        bowling.scoreAttemptText = new Text[10];
        for (int i = 0; i < 10; i++)
            bowling.scoreAttemptText[i] = Make("scoreAttemptText[" + i + "]", bowling.transform, typeof(Text)).GetComponent<Text>();
    }
}
