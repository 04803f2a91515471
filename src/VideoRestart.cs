/*
 * Offers a non-skippable video that restarts the race. Start sets up the ad only when the static
 * restartBut counter equals 1, then three seconds later shows the restart button if a video is
 * loaded. Closing the video raises the counter and restarts the scene through RaceStatistic, so
 * later restarts skip the ad setup. The class also opens and closes the repair panel and hides the
 * three repair buttons when KeyCrash.CarOkRace returns true.
 */
using UnityEngine;
using UnityEngine.Analytics;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
public class VideoRestart : MonoBehaviour , INonSkippableVideoAdListener  {

    public GameObject buttonRepairCrash;
    public GameObject buttonRepairFinish;
    public GameObject buttonRepairPause;
    public GameObject panelRepaiCar;
    public GameObject buttonRestart;
    /// <summary>
    /// RaceStatistic on the same object supplies the map name and the scene restart.
    /// </summary>
    RaceStatistic statistic;
    int videoShow;
    // Use this for initialization
    void Start () {
        statistic = GetComponent<RaceStatistic>();
        if(RaceStatistic.restartBut == 1)
        {
            Appodeal.setNonSkippableVideoCallbacks(this);
            string appKey = "YOUR_APPODEAL_APP_KEY";
            Appodeal.disableLocationPermissionCheck();
            Appodeal.initialize(appKey, Appodeal.NON_SKIPPABLE_VIDEO);
        }
        // Open then schedules But two seconds later, so the loaded check runs three seconds after
        // Start.
        Invoke("Open", 1);
    }

    void Open()
    {
        Invoke("But", 2);
    }

    public void onNonSkippableVideoLoaded()
    {
        print("Video loaded");
    }

    public void onNonSkippableVideoFailedToLoad()
    {
        print("Video failed");
    }

    public void onNonSkippableVideoShown()
    {
        print("Video shown");
    }

    public void onNonSkippableVideoClosed()
    {
        print("Video closed restart");
        // The restart happens on close, not on the finished callback.
        FinishVideo();
    }

    public void onNonSkippableVideoFinished()
    {
        print("onNonSkippableVideoFinished");
    }

    void But()
    {
        if (Appodeal.isLoaded(Appodeal.NON_SKIPPABLE_VIDEO))
        {
            
            buttonRestart.SetActive(true);
            Debug.Log("rewared ok рестарт гонгки");
        }
        else
        {
            buttonRestart.SetActive(false);
        }
    }

    public void Restart()
    {
        print("смотрпеть видео рестарт");
        Appodeal.show(Appodeal.NON_SKIPPABLE_VIDEO);
        // The map name is appended so analytics can tell restarts apart by map.
        Analytics.CustomEvent ("restartVideo "+statistic.nameMap);
    }

    void FinishVideo()
    {
        print("просмотрели видео рестарт");
        // The counter is raised before reloading; the next Start sees a value other than 1 and
        // skips the ad setup.
        RaceStatistic.restartBut++;
        statistic.RestartScene();
    }

    public void RepairCar()
    {
        panelRepaiCar.SetActive(true);
        SoundGarage.PlayButtonClick();
    }

    public void Back()
    {
        panelRepaiCar.SetActive(false);
    }

   

    public void UpdateButton()
    {
        // All three repair buttons share one state: hidden when CarOkRace is true, shown
        // otherwise.
        if (KeyCrash.CarOkRace())
        {
            buttonRepairPause.SetActive(false);
            buttonRepairCrash.SetActive(false);
            buttonRepairFinish.SetActive(false);
        }
        else
        {
            buttonRepairPause.SetActive(true);
            buttonRepairCrash.SetActive(true);
            buttonRepairFinish.SetActive(true);
        }
    }
}
