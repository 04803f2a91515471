/*
 * Decides once per scene start whether a daily reward is due and, if so, spawns a reward panel
 * prefab carrying gold, money and a streak day number. Start initializes ZPlayerPrefs and
 * schedules Comprasion one second later. Comprasion reads today's day-of-year and
 * KeyCrash.androidUptime and compares them with two baselines, TimeDayAward and AndroidTimeAward,
 * kept in ZPlayerPrefs. Two plain PlayerPrefs keys hold the streak: DayStart tracks its phase and
 * Day picks which Day_N method builds the panel. SetTime is the public static way to rewrite both
 * baselines to the current moment.
 */
using System.Collections.Generic;
using UnityEngine.Analytics;
using UnityEngine;
using UnityEngine.UI;

public class EveryDay : MonoBehaviour
{
    /// <summary>
    /// Set only by Comprasion, to "first day", when it starts a streak at Day 1.
    /// </summary>
    string firstDayAnalitics;
	// Use this for initialization
	void Start () {
        // Must run before any ZPlayerPrefs read or write, and Comprasion does both.
        ZPlayerPrefs.Initialize("PREFS_PASSWORD_PLACEHOLDER", "PREFS_SALT_PLACEHOLDER");
        // Invoke finds the method by its name string, so this string must change if Comprasion is
        // renamed.
        Invoke("Comprasion", 1f);
    }
    /// <summary>
    /// The checks run in a fixed order and each one re-reads prefs that an earlier one may have
    /// just written, so reordering them changes which branches fire in a single run.
    /// </summary>
    void Comprasion()
    {
        string day = System.DateTime.Now.DayOfYear.ToString();
        int dayYear = int.Parse(day);
        // A stored day later in the year than today was stored last year, so today counts on from
        // it across the new year.
        if (dayYear < ZPlayerPrefs.GetInt("TimeDayAward"))
            dayYear += System.DateTime.IsLeapYear(System.DateTime.Now.Year - 1) ? 366 : 365;

        // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install also lands here. It
        // stores today and the current uptime as the baseline and moves to phase 1. In this same
        // run the check below then fails, because dayYear equals the value just stored.
        if(PlayerPrefs.GetInt("DayStart") == 0)
        {
            ZPlayerPrefs.SetInt("TimeDayAward", dayYear);
            ZPlayerPrefs.SetInt("AndroidTimeAward", KeyCrash.androidUptime);
            PlayerPrefs.SetInt("DayStart", 1);
        }
        
        // Starts the streak only on a later day and only once uptime exceeds the stored uptime by
        // more than 10800. Example: the baseline is day 100 with uptime 5000, and today is day 101
        // with uptime 16000. Because 16000 > 15800, Day becomes 1 and the dispatch below shows the
        // day-1 panel in the same run.
        if (PlayerPrefs.GetInt("DayStart") == 1 && dayYear > ZPlayerPrefs.GetInt("TimeDayAward") && KeyCrash.androidUptime > ZPlayerPrefs.GetInt("AndroidTimeAward") + 10800)
        {
            PlayerPrefs.SetInt("Day", 1);
            PlayerPrefs.SetInt("DayStart", 2);
            firstDayAnalitics = "first day";
            print("set time day");
        }
        if (dayYear > ZPlayerPrefs.GetInt("TimeDayAward") + 1)
        {
            PlayerPrefs.SetInt("DayStart", 0);
            PlayerPrefs.SetInt("Day", 0);
            print("day more 2");
            Analytics.CustomEvent("Award more 2 day ", new Dictionary<string, object>());
        }  
        if (KeyCrash.androidUptime < ZPlayerPrefs.GetInt("AndroidTimeAward") && dayYear > ZPlayerPrefs.GetInt("TimeDayAward"))
        {
            ZPlayerPrefs.SetInt("AndroidTimeAward", 0);
        }
        // A panel needs both a later day than the baseline and an uptime more than 10800 above the
        // stored uptime.
        if (dayYear > ZPlayerPrefs.GetInt("TimeDayAward"))
        {
            print("day start yes");
            if (KeyCrash.androidUptime > ZPlayerPrefs.GetInt("AndroidTimeAward") + 10800)
            {
                print("day yes");
                // None of the Day_N methods writes Day, so at most one branch matches. A Day value
                // of 0 or above 24 shows no panel.
                if (PlayerPrefs.GetInt("Day") == 1)
                {
                    Day_1();
                }
                if (PlayerPrefs.GetInt("Day") == 2)
                {
                    Day_2();
                }
                if (PlayerPrefs.GetInt("Day") == 3)
                {
                    Day_3();
                }
                if (PlayerPrefs.GetInt("Day") == 4)
                {
                    Day_4();
                }
                if (PlayerPrefs.GetInt("Day") == 5)
                {
                    Day_5();
                }
                if (PlayerPrefs.GetInt("Day") == 6)
                {
                    Day_6();
                }
                if (PlayerPrefs.GetInt("Day") == 7)
                {
                    Day_7();
                }
                if (PlayerPrefs.GetInt("Day") == 8)
                {
                    Day_8();
                }
                if (PlayerPrefs.GetInt("Day") == 9)
                {
                    Day_9();
                }
                if (PlayerPrefs.GetInt("Day") == 10)
                {
                    Day_10();
                }
                if (PlayerPrefs.GetInt("Day") == 11)
                {
                    Day_11();
                }
                if (PlayerPrefs.GetInt("Day") == 12)
                {
                    Day_12();
                }
                if (PlayerPrefs.GetInt("Day") == 13)
                {
                    Day_13();
                }
                if (PlayerPrefs.GetInt("Day") == 14)
                {
                    Day_14();
                }
                // Streak values 15 to 24 each build their own panel, with the day-14 amounts.
                if (PlayerPrefs.GetInt("Day") == 15)
                {
                    Day_15();
                }
                if (PlayerPrefs.GetInt("Day") == 16)
                {
                    Day_16();
                }
                if (PlayerPrefs.GetInt("Day") == 17)
                {
                    Day_17();
                }
                if (PlayerPrefs.GetInt("Day") == 18)
                {
                    Day_18();
                }
                if (PlayerPrefs.GetInt("Day") == 19)
                {
                    Day_19();
                }
                if (PlayerPrefs.GetInt("Day") == 20)
                {
                    Day_20();
                }
                if (PlayerPrefs.GetInt("Day") == 21)
                {
                    Day_21();
                }
                if (PlayerPrefs.GetInt("Day") == 22)
                {
                    Day_22();
                }
                if (PlayerPrefs.GetInt("Day") == 23)
                {
                    Day_23();
                }
                if (PlayerPrefs.GetInt("Day") == 24)
                {
                    Day_24();
                }
            }
        }

    }
    /// <summary>
    /// Writes today's plain day-of-year, 1 to 366, with no year wrap, plus the current
    /// KeyCrash.androidUptime. Both Comprasion conditions, a later day and an uptime more than
    /// 10800 higher, are then measured from this moment.
    /// </summary>
    public static void SetTime()
    {
        string day = System.DateTime.Now.DayOfYear.ToString();
        int dayYear = int.Parse(day);
        ZPlayerPrefs.SetInt("TimeDayAward", dayYear);
        ZPlayerPrefs.SetInt("AndroidTimeAward", KeyCrash.androidUptime);

    }
	/// <summary>
	/// Each Day_N method repeats the same three steps with different numbers: spawn the panel at
	/// the same position, then set gold, money and day on its DayMoney component. Day 1 gives 1
	/// gold and 300 money.
	/// </summary>
	void Day_1()
    {
        Vector3 position = new Vector3(394.5f, 222, 0f);
        Quaternion rotation = Quaternion.identity;
        // Resources.Load reads from a Resources folder by path without an extension. If the path
        // does not resolve, the result is null and Instantiate throws.
        GameObject go = Instantiate(Resources.Load("UI/Garage/CanvasFreeEveryDay", typeof(GameObject)), position, rotation) as GameObject;
        // The prefab's root object must carry DayMoney. Otherwise GetComponent returns null and
        // this assignment throws a NullReferenceException.
        go.GetComponent<DayMoney>().gold = 1;
        go.GetComponent<DayMoney>().money = 300;
        go.GetComponent<DayMoney>().day = 1;


    }
    /// <summary>
    /// Through day 14, gold equals the day number. Money climbs by 200 or 300 per day: 300, 500,
    /// 800, 1100, 1300, 1600, 1800, 2000, 2300, 2500, 2800, 3100, 3400 and 3600.
    /// </summary>
    void Day_2()
    {
        Vector3 position = new Vector3(394.5f, 222, 0f);
        Quaternion rotation = Quaternion.identity;
        GameObject go = Instantiate(Resources.Load("UI/Garage/CanvasFreeEveryDay", typeof(GameObject)), position, rotation) as GameObject;
        go.GetComponent<DayMoney>().gold = 2;
        go.GetComponent<DayMoney>().money = 500;
        go.GetComponent<DayMoney>().day = 2;
    }
    void Day_3()
    {
        Vector3 position = new Vector3(394.5f, 222, 0f);
        Quaternion rotation = Quaternion.identity;
        GameObject go = Instantiate(Resources.Load("UI/Garage/CanvasFreeEveryDay", typeof(GameObject)), position, rotation) as GameObject;
        go.GetComponent<DayMoney>().gold = 3;
        go.GetComponent<DayMoney>().money = 800;
        go.GetComponent<DayMoney>().day = 3;
    }
    void Day_4()
    {
        Vector3 position = new Vector3(394.5f, 222, 0f);
        Quaternion rotation = Quaternion.identity;
        GameObject go = Instantiate(Resources.Load("UI/Garage/CanvasFreeEveryDay", typeof(GameObject)), position, rotation) as GameObject;
        go.GetComponent<DayMoney>().gold = 4;
        go.GetComponent<DayMoney>().money = 1100;
        go.GetComponent<DayMoney>().day = 4;
    }
    void Day_5()
    {
        Vector3 position = new Vector3(394.5f, 222, 0f);
        Quaternion rotation = Quaternion.identity;
        GameObject go = Instantiate(Resources.Load("UI/Garage/CanvasFreeEveryDay", typeof(GameObject)), position, rotation) as GameObject;
        go.GetComponent<DayMoney>().gold = 5;
        go.GetComponent<DayMoney>().money = 1300;
        go.GetComponent<DayMoney>().day = 5;
    }
    void Day_6()
    {
        Vector3 position = new Vector3(394.5f, 222, 0f);
        Quaternion rotation = Quaternion.identity;
        GameObject go = Instantiate(Resources.Load("UI/Garage/CanvasFreeEveryDay", typeof(GameObject)), position, rotation) as GameObject;
        go.GetComponent<DayMoney>().gold = 6;
        go.GetComponent<DayMoney>().money = 1600;
        go.GetComponent<DayMoney>().day = 6;
    }
    void Day_7()
    {
        Vector3 position = new Vector3(394.5f, 222, 0f);
        Quaternion rotation = Quaternion.identity;
        GameObject go = Instantiate(Resources.Load("UI/Garage/CanvasFreeEveryDay", typeof(GameObject)), position, rotation) as GameObject;
        go.GetComponent<DayMoney>().gold = 7;
        go.GetComponent<DayMoney>().money = 1800;
        go.GetComponent<DayMoney>().day = 7;
    }
    void Day_8()
    {
        Vector3 position = new Vector3(394.5f, 222, 0f);
        Quaternion rotation = Quaternion.identity;
        GameObject go = Instantiate(Resources.Load("UI/Garage/CanvasFreeEveryDay", typeof(GameObject)), position, rotation) as GameObject;
        go.GetComponent<DayMoney>().gold = 8;
        go.GetComponent<DayMoney>().money = 2000;
        go.GetComponent<DayMoney>().day = 8;
    }
    void Day_9()
    {
        Vector3 position = new Vector3(394.5f, 222, 0f);
        Quaternion rotation = Quaternion.identity;
        GameObject go = Instantiate(Resources.Load("UI/Garage/CanvasFreeEveryDay", typeof(GameObject)), position, rotation) as GameObject;
        go.GetComponent<DayMoney>().gold = 9;
        go.GetComponent<DayMoney>().money = 2300;
        go.GetComponent<DayMoney>().day = 9;
    }
    /// <summary>
    /// Day 10 gives 10 gold and 2500 money, which is 200 above day 9's 2300.
    /// </summary>
    void Day_10()
    {
        Vector3 position = new Vector3(394.5f, 222, 0f);
        Quaternion rotation = Quaternion.identity;
        GameObject go = Instantiate(Resources.Load("UI/Garage/CanvasFreeEveryDay", typeof(GameObject)), position, rotation) as GameObject;
        go.GetComponent<DayMoney>().gold = 10;
        go.GetComponent<DayMoney>().money = 2500;
        go.GetComponent<DayMoney>().day = 10;
    }
    void Day_11()
    {
        Vector3 position = new Vector3(394.5f, 222, 0f);
        Quaternion rotation = Quaternion.identity;
        GameObject go = Instantiate(Resources.Load("UI/Garage/CanvasFreeEveryDay", typeof(GameObject)), position, rotation) as GameObject;
        go.GetComponent<DayMoney>().gold = 11;
        go.GetComponent<DayMoney>().money = 2800;
        go.GetComponent<DayMoney>().day = 11;
    }
    void Day_12()
    {
        Vector3 position = new Vector3(394.5f, 222, 0f);
        Quaternion rotation = Quaternion.identity;
        GameObject go = Instantiate(Resources.Load("UI/Garage/CanvasFreeEveryDay", typeof(GameObject)), position, rotation) as GameObject;
        go.GetComponent<DayMoney>().gold = 12;
        go.GetComponent<DayMoney>().money = 3100;
        go.GetComponent<DayMoney>().day = 12;
    }
    /// <summary>
    /// Day 13 gives 13 gold and 3400 money, 300 above day 12.
    /// </summary>
    void Day_13()
    {
        Vector3 position = new Vector3(394.5f, 222, 0f);
        Quaternion rotation = Quaternion.identity;
        GameObject go = Instantiate(Resources.Load("UI/Garage/CanvasFreeEveryDay", typeof(GameObject)), position, rotation) as GameObject;
        go.GetComponent<DayMoney>().gold = 13;
        go.GetComponent<DayMoney>().money = 3400;
        go.GetComponent<DayMoney>().day = 13;
    }
    /// <summary>
    /// Day 14 is the highest reward tier: 14 gold and 3600 money.
    /// </summary>
    void Day_14()
    {
        Vector3 position = new Vector3(394.5f, 222, 0f);
        Quaternion rotation = Quaternion.identity;
        GameObject go = Instantiate(Resources.Load("UI/Garage/CanvasFreeEveryDay", typeof(GameObject)), position, rotation) as GameObject;
        go.GetComponent<DayMoney>().gold = 14;
        go.GetComponent<DayMoney>().money = 3600;
        go.GetComponent<DayMoney>().day = 14;
    }
    /// <summary>
    /// Day_15 through Day_24 repeat the day-14 amounts, 14 gold and 3600 money, and set only their
    /// own day number.
    /// </summary>
    void Day_15()
    {
        Vector3 position = new Vector3(394.5f, 222, 0f);
        Quaternion rotation = Quaternion.identity;
        GameObject go = Instantiate(Resources.Load("UI/Garage/CanvasFreeEveryDay", typeof(GameObject)), position, rotation) as GameObject;
        go.GetComponent<DayMoney>().gold = 14;
        go.GetComponent<DayMoney>().money = 3600;
        // Only this day number tells the day-15 panel apart from the day-14 one, since the amounts
        // are identical.
        go.GetComponent<DayMoney>().day = 15;
    }
    void Day_16()
    {
        Vector3 position = new Vector3(394.5f, 222, 0f);
        Quaternion rotation = Quaternion.identity;
        GameObject go = Instantiate(Resources.Load("UI/Garage/CanvasFreeEveryDay", typeof(GameObject)), position, rotation) as GameObject;
        go.GetComponent<DayMoney>().gold = 14;
        go.GetComponent<DayMoney>().money = 3600;
        go.GetComponent<DayMoney>().day = 16;
    }
    void Day_17()
    {
        Vector3 position = new Vector3(394.5f, 222, 0f);
        Quaternion rotation = Quaternion.identity;
        GameObject go = Instantiate(Resources.Load("UI/Garage/CanvasFreeEveryDay", typeof(GameObject)), position, rotation) as GameObject;
        go.GetComponent<DayMoney>().gold = 14;
        go.GetComponent<DayMoney>().money = 3600;
        go.GetComponent<DayMoney>().day = 17;
    }
    void Day_18()
    {
        Vector3 position = new Vector3(394.5f, 222, 0f);
        Quaternion rotation = Quaternion.identity;
        GameObject go = Instantiate(Resources.Load("UI/Garage/CanvasFreeEveryDay", typeof(GameObject)), position, rotation) as GameObject;
        go.GetComponent<DayMoney>().gold = 14;
        go.GetComponent<DayMoney>().money = 3600;
        go.GetComponent<DayMoney>().day = 18;
    }
    void Day_19()
    {
        Vector3 position = new Vector3(394.5f, 222, 0f);
        Quaternion rotation = Quaternion.identity;
        GameObject go = Instantiate(Resources.Load("UI/Garage/CanvasFreeEveryDay", typeof(GameObject)), position, rotation) as GameObject;
        go.GetComponent<DayMoney>().gold = 14;
        go.GetComponent<DayMoney>().money = 3600;
        go.GetComponent<DayMoney>().day = 19;
    }
    void Day_20()
    {
        Vector3 position = new Vector3(394.5f, 222, 0f);
        Quaternion rotation = Quaternion.identity;
        GameObject go = Instantiate(Resources.Load("UI/Garage/CanvasFreeEveryDay", typeof(GameObject)), position, rotation) as GameObject;
        go.GetComponent<DayMoney>().gold = 14;
        go.GetComponent<DayMoney>().money = 3600;
        go.GetComponent<DayMoney>().day = 20;
    }
    void Day_21()
    {
        Vector3 position = new Vector3(394.5f, 222, 0f);
        Quaternion rotation = Quaternion.identity;
        GameObject go = Instantiate(Resources.Load("UI/Garage/CanvasFreeEveryDay", typeof(GameObject)), position, rotation) as GameObject;
        go.GetComponent<DayMoney>().gold = 14;
        go.GetComponent<DayMoney>().money = 3600;
        go.GetComponent<DayMoney>().day = 21;
    }
    void Day_22()
    {
        Vector3 position = new Vector3(394.5f, 222, 0f);
        Quaternion rotation = Quaternion.identity;
        GameObject go = Instantiate(Resources.Load("UI/Garage/CanvasFreeEveryDay", typeof(GameObject)), position, rotation) as GameObject;
        go.GetComponent<DayMoney>().gold = 14;
        go.GetComponent<DayMoney>().money = 3600;
        go.GetComponent<DayMoney>().day = 22;
    }
    void Day_23()
    {
        Vector3 position = new Vector3(394.5f, 222, 0f);
        Quaternion rotation = Quaternion.identity;
        GameObject go = Instantiate(Resources.Load("UI/Garage/CanvasFreeEveryDay", typeof(GameObject)), position, rotation) as GameObject;
        go.GetComponent<DayMoney>().gold = 14;
        go.GetComponent<DayMoney>().money = 3600;
        go.GetComponent<DayMoney>().day = 23;
    }
    /// <summary>
    /// Day 24 is the highest value the dispatch in Comprasion handles. A stored Day of 25 or more
    /// produces no panel.
    /// </summary>
    void Day_24()
    {
        Vector3 position = new Vector3(394.5f, 222, 0f);
        Quaternion rotation = Quaternion.identity;
        GameObject go = Instantiate(Resources.Load("UI/Garage/CanvasFreeEveryDay", typeof(GameObject)), position, rotation) as GameObject;
        go.GetComponent<DayMoney>().gold = 14;
        go.GetComponent<DayMoney>().money = 3600;
        go.GetComponent<DayMoney>().day = 24;
    }
}
