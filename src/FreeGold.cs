/*
 * Runs a free-rewards panel that grants currency for watching an Appodeal rewarded video or for
 * visiting each social page once, and enforces a cooldown between videos. Start sets the language,
 * initializes ZPlayerPrefs, registers this object for rewarded-video callbacks and schedules
 * OpenPanel. Update reads Android's elapsed realtime every frame into androidUptime, which drives
 * both the countdown text and the video button. When a video plays to its end, FinishVideo stores
 * that time in the static videoTimer and opens the reward panel. Each social button pays out once
 * by writing a flag that OpenSoc then reads to hide it.
 */
using System.Collections.Generic;
using UnityEngine;
using AppodealAds;
using UnityEngine.Analytics;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
using UnityEngine.UI;


public class FreeGold : MonoBehaviour, IRewardedVideoAdListener
{

    public GameObject buttonVideo, panelRandom, buttonFacebook, buttonVk, buttonInstagram,
        buttonYoutube, buttonTwitter,hanle;
    public Text[] textLang;
    /// <summary>
    /// Whole seconds since device boot, counting sleep. Only Update writes it, so it stays 0 until
    /// the first frame has run.
    /// </summary>
    private int androidUptime;
    /// <summary>
    /// The uptime second at which the last video finished. Because it is static, it outlives this
    /// panel being destroyed and reopened, so the cooldown carries over. It starts at 0, so a video
    /// is offered once the device has been up more than 1200 seconds.
    /// </summary>
    public static int videoTimer;
    private int videoShow;
    /// <summary>
    /// Set to 1 by Gold and to 2 by Money.
    /// </summary>
    private int value;
    public Text sec, min;
    public GameObject panelTime;
    /// <summary>
    /// Lets Update refresh the video button only once after the cooldown ends. OpenPanel sets it
    /// back to true.
    /// </summary>
    private bool timerTime = true;

    void Start()
    {
        // Only the stored values 0 and 1 pick a language here; any other value leaves
        // LocalizationManager as it is.
        if (PlayerPrefs.GetInt("Localization") == 0)
        {
            LocalizationManager.instance.SetLang("ENG");
        }
        if (PlayerPrefs.GetInt("Localization") == 1)
        {
            LocalizationManager.instance.SetLang("RUS");
        }

        // Runs before OpenSoc, which reads its flags from ZPlayerPrefs.
        ZPlayerPrefs.Initialize("YOUR_PREFS_PASSWORD", "YOUR_PREFS_SALT");
        Appodeal.setRewardedVideoCallbacks(this);
        // The one-second delay lets Update run first, because OpenPanel compares androidUptime,
        // which is 0 until Update sets it.
        Invoke("OpenPanel", 1f);
        OpenSoc();
        UpdateLang();
    }

    // Called when an rewarded video is loaded (you can show the rewarded video from this callback)
    public void onRewardedVideoLoaded()
    {
        print("Video loaded repair");
    }

    // Called when an rewarded video failed to load
    public void onRewardedVideoFailedToLoad()
    {
        print("Video failed");
    }

    // Called when an rewarded video is shown
    public void onRewardedVideoShown()
    {
        Debug.Log("Video shown");
    }

    // Called when an rewarded video is closed
    public void onRewardedVideoClosed()
    {
        Debug.Log("Video closed");
    }

    // Called when an rewarded video is finished (return an amount and a name of reward)
    public void onRewardedVideoFinished(int amount, string name)
    {
        Debug.Log("finish ремонт авто");
        // The reward panel opens only when the video plays to its end, not on close.
        FinishVideo();
    }



    /// <summary>
    /// Each social button stays visible while its stored flag is 0. The matching click handler sets
    /// the flag to 1 and calls this again, which hides the button and makes each reward one-time.
    /// The Instagram flag is read under the key Instagtam, the same key Instagramm writes.
    /// </summary>
    private void OpenSoc()
    {
        if (ZPlayerPrefs.GetInt("Facebook") == 0)
        {
            buttonFacebook.SetActive(true);
        }
        else
        {
            buttonFacebook.SetActive(false);
        }
        if (ZPlayerPrefs.GetInt("Vk") == 0)
        {
            buttonVk.SetActive(true);
        }
        else
        {
            buttonVk.SetActive(false);
        }
        if (ZPlayerPrefs.GetInt("YouTube") == 0)
        {
            buttonYoutube.SetActive(true);
        }
        else
        {
            buttonYoutube.SetActive(false);
        }
        if (ZPlayerPrefs.GetInt("Twitter") == 0)
        {
            buttonTwitter.SetActive(true);
        }
        else
        {
            buttonTwitter.SetActive(false);
        }
        if (ZPlayerPrefs.GetInt("Instagtam") == 0)
        {
            buttonInstagram.SetActive(true);
        }
        else
        {
            buttonInstagram.SetActive(false);
        }


    }
    public void OpenPanel()
    {
        Analytics.CustomEvent("open panel free money", new Dictionary<string, object>());
        Debug.Log("android Uptime " + androidUptime + " video timer " + videoTimer);
        // Both this check and the one in Update use 1200 seconds, a twenty minute cooldown counted
        // from the last video watched to its end. Change them together.
        if (androidUptime > videoTimer + 1200)
        {
            panelTime.SetActive(false);
            // The video button shows only when an ad is already loaded; otherwise it stays hidden
            // even after the cooldown.
            if (Appodeal.isLoaded(Appodeal.REWARDED_VIDEO))
            {
                buttonVideo.SetActive(true);
                Debug.Log("rewared ok repair");
            }
            else
            {
                buttonVideo.SetActive(false);
                Debug.Log("non all repair");
            }

        }
        else
        {
            panelTime.SetActive(true);
        }
        // Re-arms the one-time check in Update, so the button is refreshed if the cooldown runs
        // out while the panel is open.
        timerTime = true;
    }

    public void Video()
    {
        // The callbacks are registered again right before showing, so this instance receives
        // onRewardedVideoFinished.
        Appodeal.setRewardedVideoCallbacks(this);
        Appodeal.show(Appodeal.REWARDED_VIDEO);
        SoundGarage.PlayButtonClick();


    }
    public void Gold()
    {
        value = 1;
        Analytics.CustomEvent("view video free gold ", new Dictionary<string, object>());
    }

    public void Money()
    {
        value = 2;

        Analytics.CustomEvent("view video free credits", new Dictionary<string, object>());

    }

    void Update()
    {
        AndroidJavaObject clazz = new AndroidJavaObject("android.os.SystemClock");
        // elapsedRealtime returns milliseconds since boot; scaling by 0.001 and rounding gives
        // whole seconds.
        androidUptime = Mathf.RoundToInt(clazz.CallStatic<long>("elapsedRealtime") * 0.001f);
        clazz.Dispose();


        // Seconds left in the cooldown. For example, with videoTimer 1000 and uptime 1500, php is
        // 700, which shows as 11 min and 40 sec. After the cooldown php turns negative; integer
        // division truncates toward zero, so -30 shows as 0 and -30, but panelTime is hidden by
        // then.
        int php = (videoTimer + 1200) - androidUptime;

        int min1 = php / 60;
        int sec1 = php - (min1 * 60);

        min.text = min1.ToString("F0");
        sec.text = sec1.ToString();

        // timerTime makes this block run once per OpenPanel call rather than every frame.
        if (androidUptime > videoTimer + 1200 && timerTime)
        {
            panelTime.SetActive(false);
            if (Appodeal.isLoaded(Appodeal.REWARDED_VIDEO))
            {
                buttonVideo.SetActive(true);
                Debug.Log("rewared ok repair");
            }
            else
            {
                buttonVideo.SetActive(false);
                Debug.Log("non all repair");
            }

            timerTime = false;
        }



    }



    public void FinishVideo()
    {

        panelRandom.SetActive(true);
        // This starts a new cooldown from the moment the video ends. IconVideoFree gets the same
        // time so both countdowns stay in step.
        videoTimer = androidUptime;
        IconVideoFree.timeIcon = androidUptime;
        IconVideoFree.x = true;
        IconVideoFree.hanleArrow = false;

    }

    /// <summary>
    /// Pays out a reward chosen by code: 0 gives 200 Money, 1 gives 4 Gold, 2 gives 1 Gold, 3 gives
    /// 400 Money, 4 gives 2 Gold and 5 gives 100 Money. Any other code adds nothing but still
    /// refreshes both counters and plays the gold sound. The parameter shadows the value field.
    /// </summary>
    public static void PrizeVideo(int value)
    {
        if (value == 0)
        {
            ZPlayerPrefs.SetInt("Money", ZPlayerPrefs.GetInt("Money") + 200);
        }
        if (value == 1)
        {
            ZPlayerPrefs.SetInt("Gold", ZPlayerPrefs.GetInt("Gold") + 4);

        }
        if (value == 2)
        {
            ZPlayerPrefs.SetInt("Gold", ZPlayerPrefs.GetInt("Gold") + 1);
        }
        if (value == 3)
        {
            ZPlayerPrefs.SetInt("Money", ZPlayerPrefs.GetInt("Money") + 400);
        }
        if (value == 4)
        {
            ZPlayerPrefs.SetInt("Gold", ZPlayerPrefs.GetInt("Gold") + 2);
        }
        if (value == 5)
        {
            ZPlayerPrefs.SetInt("Money", ZPlayerPrefs.GetInt("Money") + 100);
        }
        print("value  " + value);
        GoldManager.UpdateGold();
        MoneyManager.UpdateM();
        SoundGarage.PlaySoundGold();
    }

    /// <summary>
    /// Every social handler runs in the same order: set the flag, add 2 Gold, open the page,
    /// refresh the gold display, then call OpenSoc to hide the button.
    /// </summary>
    public void Facebook()
    {
        ZPlayerPrefs.SetInt("Facebook", 1);
        ZPlayerPrefs.SetInt("Gold", ZPlayerPrefs.GetInt("Gold") + 2);
        Application.OpenURL("https://www.facebook.com/groups/examplegame");
        GoldManager.UpdateGold();
        OpenSoc();
        SoundGarage.PlayButtonClick();
        Analytics.CustomEvent("facebook free gold panel", new Dictionary<string, object>());
    }
    public void Vk()
    {
        ZPlayerPrefs.SetInt("Vk", 1);
        ZPlayerPrefs.SetInt("Gold", ZPlayerPrefs.GetInt("Gold") + 2);
        Application.OpenURL("https://vk.com/examplegame");
        GoldManager.UpdateGold();
        OpenSoc();
        SoundGarage.PlayButtonClick();
        Analytics.CustomEvent("vk free gold panel", new Dictionary<string, object>());
    }

    public void Youtube()
    {
        ZPlayerPrefs.SetInt("YouTube", 1);
        ZPlayerPrefs.SetInt("Gold", ZPlayerPrefs.GetInt("Gold") + 2);
        Application.OpenURL("https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID");
        GoldManager.UpdateGold();
        OpenSoc();
        SoundGarage.PlayButtonClick();
        Analytics.CustomEvent("youtube free gold panel", new Dictionary<string, object>());
    }
    public void Twitter()
    {
        ZPlayerPrefs.SetInt("Twitter", 1);
        ZPlayerPrefs.SetInt("Gold", ZPlayerPrefs.GetInt("Gold") + 2);
        Application.OpenURL("https://twitter.com/example_game");
        GoldManager.UpdateGold();
        OpenSoc();
        SoundGarage.PlayButtonClick();
        Analytics.CustomEvent("twitter free gold panel", new Dictionary<string, object>());

    }

    public void Instagramm()
    {
        ZPlayerPrefs.SetInt("Instagtam", 1);
        ZPlayerPrefs.SetInt("Gold", ZPlayerPrefs.GetInt("Gold") + 2);
        Application.OpenURL("https://www.instagram.com/examplegame");
        GoldManager.UpdateGold();
        OpenSoc();
        SoundGarage.PlayButtonClick();
        Analytics.CustomEvent("instagramm free gold panel", new Dictionary<string, object>());

    }

    public void Back()
    {
        // Unity destroys the object at the end of the frame, so the sound and analytics calls
        // below still run.
        Destroy(gameObject);
        SoundGarage.PlayButtonClick();
        Analytics.CustomEvent("quit free gold panel", new Dictionary<string, object>());
    }

    /// <summary>
    /// textLang needs at least nine entries: 0 to 4 are the subscribe labels, 5 and 6 the video
    /// labels, and 7 and 8 the stop and next prompts.
    /// </summary>
    void UpdateLang()
    {

        textLang[0].text = LocalizationManager.instance.GetWord("Subscribe");
        textLang[1].text = LocalizationManager.instance.GetWord("Subscribe");
        textLang[2].text = LocalizationManager.instance.GetWord("Subscribe");
        textLang[3].text = LocalizationManager.instance.GetWord("Subscribe");
        textLang[4].text = LocalizationManager.instance.GetWord("Subscribe");
        textLang[5].text = LocalizationManager.instance.GetWord("ViewVideo");
        textLang[6].text = LocalizationManager.instance.GetWord("ViewVideo");
        textLang[7].text = LocalizationManager.instance.GetWord("TapToStop");
        textLang[8].text = LocalizationManager.instance.GetWord("TapToNext");
    }
}
