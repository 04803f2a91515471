/*
 * Manages a rewarded video that grants a repair key. In the garage, a 300-second cooldown measured
 * against Android uptime gates the watch button and drives a countdown; elsewhere the button
 * depends only on whether an ad is loaded. OpenPanel schedules OpenBut to set the button and retry
 * ad initialization when nothing is loaded, while Update refreshes the countdown each frame. A
 * finished video calls FinishVideo, which grants the key, restarts the cooldown, updates the
 * garage or race buttons and closes the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
public class VideoGarageManager : MonoBehaviour, IRewardedVideoAdListener
{
	public KeyCrash keyRepair;
	public RaceManager raceManager;
	public VideoRestart videoRestart;
	public GameObject button;
	public bool myrace;
	public GameObject panelRepair;
    /// <summary>
    /// This flag arms the one-time button refresh in Update when the cooldown expires; OpenBut
    /// re-arms it.
    /// </summary>
    private bool timerTime = true;
	/// <summary>
	/// Device uptime in whole seconds, refreshed only by Update while in the garage.
	/// </summary>
	private int androidUptime;
    /// <summary>
    /// Uptime in seconds when the last garage reward was granted. It is static, so the cooldown is
    /// shared by every instance.
    /// </summary>
    public static int videoTimer;
    private int videoShow;
    public Text sec;
    public Text min;
    public GameObject panelTime;
    /// <summary>
    /// Counts failed load checks so that retries can stop.
    /// </summary>
    private int bb;

    void Start()
    {

        // Callbacks are registered before initializing so load and finish events reach this
        // object.
        Appodeal.setRewardedVideoCallbacks(this);
        string appKey = "YOUR_APPODEAL_APP_KEY";
        Appodeal.disableLocationPermissionCheck();
        Appodeal.initialize(appKey, Appodeal.REWARDED_VIDEO);
    }

    public void onRewardedVideoLoaded()
    {
        print("Video loaded repair");
    }

    public void onRewardedVideoFailedToLoad()
    {
        print("Video failed");
    }

    public void onRewardedVideoShown()
    {
        Debug.Log("Video shown");
    }

    /// <summary>
    /// The reward is granted only when the video plays to its end, not on close.
    /// </summary>
    public void onRewardedVideoClosed()
    {
        Debug.Log("Video closed");
    }

    public void onRewardedVideoFinished(int amount, string name)
    {
        Debug.Log("finish ремонт авто");
        // The reward follows completion; amount and name are ignored.
        FinishVideo();
    }

    public void OpenPanel()
    {
        
        // OpenBut runs one second later; its retry path calls back here, so each retry is also one
        // second apart.
        Invoke("OpenBut", 1f);
	}

    void OpenBut()
    {
        if(ManagerGarage.garage)
        {

            Debug.Log("panel open repair");
            // For the cooldown check, a videoTimer of 1000 lets the button appear once uptime
            // reaches 1301 seconds; before that, the countdown panel shows instead.
            if(androidUptime > videoTimer+300)
            {
                panelTime.SetActive(false);
                if (Appodeal.isLoaded(Appodeal.REWARDED_VIDEO))
                {
                    button.SetActive(true);
                    Debug.Log("rewared ok repair");
                }
                else
                {
                    button.SetActive(false);
                    Debug.Log("non all repair");

                    string appKey = "YOUR_APPODEAL_APP_KEY";
                    Appodeal.disableLocationPermissionCheck();
                    Appodeal.initialize(appKey, Appodeal.REWARDED_VIDEO);

                    // bb grows on each miss in either branch and is not reset here, so at most
                    // three retries are scheduled, for bb 0, 1 and 2.
                    if (bb < 3)
                    {
                        OpenPanel();
                    }
                    bb++;
                }
            }
            else
            {
                button.SetActive(false);
                panelTime.SetActive(true);
            }

           
        }
        else
        {
            if (Appodeal.isLoaded(Appodeal.REWARDED_VIDEO))
            {
                button.SetActive(true);
                Debug.Log("rewared ok repair");
            }
            else
            {
                button.SetActive(false);
                Debug.Log("non all repair");

                string appKey = "YOUR_APPODEAL_APP_KEY";
                Appodeal.disableLocationPermissionCheck();
                Appodeal.initialize(appKey, Appodeal.REWARDED_VIDEO);

                if (bb < 3)
                {
                    OpenPanel();
                }
                bb++;
            }
        }

        // Re-arms the check in Update so an expiring cooldown refreshes the button again.
        timerTime = true;
    }

    public void finish()
    {
        FinishVideo();
    }

    void Update()
    {

       

        if (ManagerGarage.garage)
        {
            

            // elapsedRealtime gives milliseconds since boot through JNI. Multiplying by 0.001 and
            // rounding yields whole seconds, so 1130450 ms becomes 1130.
            AndroidJavaObject foo = new AndroidJavaObject("android.os.SystemClock");
            androidUptime = Mathf.RoundToInt((float)foo.CallStatic<long>("elapsedRealtime") * 0.001f);
            foo.Dispose();


            
            // The remaining cooldown is split for display: a videoTimer of 1000 and an uptime of
            // 1130 give 170 seconds, shown as 2 and 50.
            int ost = (videoTimer + 300) - androidUptime;
            int min_ = ost / 60;
            int sec_ = ost - (min_ * 60);

            min.text = min_.ToString("F0");
            sec.text = sec_.ToString();

            // Runs once per arming: after the cooldown passes, timerTime turns off so the ad check
            // is not repeated every frame.
            if (androidUptime > videoTimer + 300 && timerTime)
            {
                panelTime.SetActive(false);
                if (Appodeal.isLoaded(Appodeal.REWARDED_VIDEO))
                {
                    button.SetActive(true);
                    Debug.Log("rewared ok repair");
                }
                else
                {
                    button.SetActive(false);
                    Debug.Log("non all repair");
                }
                timerTime = false;
            }

        }
       
    }

	public void PlayVideo()
	{
        // Callbacks are set again before showing so the finish event returns to this manager.
        Appodeal.setRewardedVideoCallbacks(this);
        Appodeal.show(Appodeal.REWARDED_VIDEO);
        SoundGarage.PlayButtonClick();
    }

    private void FinishVideo()
    {
        Debug.Log("start finish");
        // A key is granted for the currently saved slot before either branch runs.
        KeyCrash.PlusKeyCrash(PlayerPrefs.GetInt("CurrentSlot"));
        if (ManagerGarage.garage)
        {
            Debug.Log("finish видео ремонта");
            // Starts a new 300-second cooldown from the uptime last read in Update.
            videoTimer = androidUptime;
            Debug.Log("video repair finish гараже ремонт авто");
            Analytics.CustomEvent("view video in garage repair car");
            // myrace chooses which button state to refresh: the race manager's or the key
            // display's.
            if (myrace)
            {
                raceManager.UpdateBotton();
                Analytics.CustomEvent("view video in map race repair car");
            }
            else
            {
                keyRepair.UpdateKey();
            }
        }
        else
        {
            videoRestart.UpdateButton();
            Analytics.CustomEvent("view video in race repair car");
        }
        // The repair panel hides half a second later.
        Invoke("Close", 0.5f);
    }

    void Close()
    {
        Debug.Log("close");
        panelRepair.SetActive(false);
    }
}
