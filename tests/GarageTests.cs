/*
 * Checks the main menu and garage services of the program: the fade-in, feedback and photo
 * sharing, statistics, language, free gold from videos and a social page, daily rewards, and the
 * repair bars kept per car slot. Each test makes a fresh Play, often writing prefs between new
 * Play() and Start so the first frame reads them, then checks printed lines, prefs and component
 * fields. Uptime and Restart are shared with RaceTests: Uptime reads the device's time since boot,
 * and tests back-date stored uptimes and award days against it so that waits look already elapsed.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GarageTests
{
    /// <summary>
    /// Seconds since the device booted: elapsedRealtime gives milliseconds, so 1,234,567 ms becomes
    /// 1234. Tests subtract from it to make a stored uptime look older, as in Uptime() − 10801,
    /// three hours and one second back.
    /// </summary>
    internal static int Uptime()
    {
        return (int)(new AndroidJavaObject("android.os.SystemClock").CallStatic<long>("elapsedRealtime") / 1000);
    }

    /// <summary>A new run of the program on the same prefs file.</summary>
    internal static Play Restart()
    {
        // Read before new Play(), which switches UNITY_PLAYERPREFS to a new file, and set back
        // after it, so Start loads the earlier run's prefs. Unlike the Restart in CarTests, no
        // frames run here.
        string prefs = Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS");
        Play p = new Play();
        Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", prefs);
        return p.Start();
    }

    [Fact]
    public void BlackPanelFadesOutAndTheMenuShows()
    {
        Play p = new Play().Start();
        // StartScene is still false after the first frame and turns true once the black panel has
        // faded, within 1.2 s.
        Assert.False(ButtonMenu.StartScene);
        string printed = p.Run("wait 1.2");
        Assert.True(ButtonMenu.StartScene);
        Assert.False(Play.Find<LoadResourceLevel>()._panelBlack.enabled);
        Assert.Contains("[Canvas/Menu] shown", printed);
    }

    [Fact]
    public void FeedbackRatesMailsAndDevelopersPanelCloses()
    {
        Play p = new Play().Start();
        GameObject developers = Play.Find<AutoScroll>().panel;
        // The developers panel is opened by hand so AutoScroll.Back has something to close.
        developers.SetActive(true);
        string printed = p.Run("tap Feedback.RateGame", "tap Feedback.SendMail", "tap AutoScroll.Back");
        // Each opened link is printed by the host as an open-url line; the mail body carries
        // device information and ends with the processor count.
        Assert.Contains("> open url: https://play.google.com/store/apps/details?id=com.gamestudio.example", printed);
        Assert.Contains("> open url: mailto:support@gamestudio.example?subject=Problems&body=Devices_info__devicesModel_", printed);
        Assert.Contains("__processorCount_" + Environment.ProcessorCount, printed);
        Assert.Contains("[Canvas/PanelDeveloper] hidden", printed);
    }

    [Fact]
    public void PhotoIsSavedAndHandedToTheShareIntent()
    {
        Play p = new Play().Start();
        string printed = p.Run("tap Share.Photo", "wait 0.1");
        // The path is the text after the first file URI prefix, seven characters long, up to the
        // next comma; that file is then expected to exist.
        string file = printed.Substring(printed.IndexOf("file://") + 7).Split(',')[0];
        Assert.True(File.Exists(file));
        Assert.Contains("setType image/png", printed);
        Assert.Contains("[Canvas/Share/butPhotoVinil] shown", printed);
    }

    [Fact]
    public void StatisticsShowCountsAndShares()
    {
        // A new player's bars stand empty.
        new Play().Start();
        Statistics s = Play.Find<Statistics>();
        // The stub's Image starts at fill 1, so these zeros show that the screen set every bar for
        // a player with no races.
        Assert.Equal(new[] { 0f, 0f, 0f }, new[] { s.positionImg[0].fillAmount, s.crashImg.fillAmount, s.idealImg.fillAmount });
        // A second Play switches to a new empty file; the statistics are written into it before
        // Start so the first frame reads them.
        Play p = new Play();
        PlayerPrefs.SetInt("StatisticAllRace", 12);
        PlayerPrefs.SetInt("StatisticPositionFirst", 3);
        PlayerPrefs.SetInt("StatisticPositionSecond", 9);
        PlayerPrefs.SetInt("StatisticDrift", 450);
        p.Start();
        s = Play.Find<Statistics>();
        Assert.Equal("12", s.allRace.text);
        // 3 first places in 12 races: 3 / 12 = 0.25 on the first position bar.
        Assert.Equal(0.25f, s.positionImg[0].fillAmount);
        Assert.Equal("450 rp", s.drift.text);
        Assert.Contains("[Canvas/Statistics/PanelStatistic] shown", p.Run("tap Statistics.PanelActive"));
    }

    [Fact]
    public void LabelsFollowTheStoredLanguage()
    {
        Play p = new Play();
        // Written between the constructor and Start so the first frame reads it; 1 is expected to
        // give the Russian labels.
        PlayerPrefs.SetInt("Localization", 1);
        p.Start();
        Assert.Equal("Вам нравится игра?", Play.Find<Feedback>().lang[0].text);
        // The paint label is set only within 1.1 s, later than the feedback text checked right
        // after Start.
        Assert.Contains("[Canvas/PaintLang/lang[7]] text \"Покраска\"", p.Run("wait 1.1"));
    }

    [Fact]
    public void RewardedVideoPaysOneWheelPrizeAndStartsTheCooldown()
    {
        FreeGold.videoTimer = -1200;
        Play p = new Play().Start();
        // A video closed before its end opens no wheel.
        Play.Find<FreeGold>().onRewardedVideoClosed();
        Assert.False(Play.Find<FreeGold>().panelRandom.activeSelf);
        // After the garage's repair video, the free-gold video still pays the wheel.
        string printed = p.Run("wait 2.1", "tap VideoRepair:VideoGarageManager.PlayVideo", "tap FreeGold.Video", "tap PrizeWheel.Tap");
        Assert.Contains("> ad shown: rewarded video", printed);
        // No countdown is shown yet, so none of its seconds print.
        Assert.DoesNotContain("/sec]", printed);
        Assert.Contains("[Canvas/Menu/FreeGold/panelRandom] shown", printed);
        int gold = ZPlayerPrefs.GetInt("Gold"), money = ZPlayerPrefs.GetInt("Money");
        // One prize of one kind: gold 1, 2 or 4 with no money, or money 100, 200 or 400 with no
        // gold.
        Assert.True(new[] { 1, 2, 4 }.Contains(gold) && money == 0 || new[] { 100, 200, 400 }.Contains(money) && gold == 0);
        // The second tap closes the wheel and starts the cooldown.
        printed = p.Run("tap PrizeWheel.Tap");
        Assert.Contains("[Canvas/Menu/FreeGold/panelRandom] hidden", printed);
        Assert.Contains("[Canvas/Menu/FreeGold/panelTime] shown", printed);
        Assert.Contains("[Canvas/Menu/FreeGold/buttonVideo] hidden", printed);
        Assert.True(IconVideoFree.x);
        // A 20-minute cooldown; the device's real uptime may tick a second meanwhile.
        Assert.InRange(int.Parse(Play.Find<FreeGold>().min.text), 19, 20);
    }

    [Fact]
    public void SocialPageGoldIsPaidOnce()
    {
        Play p = new Play().Start();
        string printed = p.Run("tap FreeGold.Vk");
        Assert.Contains("> open url: https://vk.com/examplegame", printed);
        // The page pays 2 gold on its first visit and hides its button.
        Assert.Contains("[Canvas/Gold] text \"2\"", printed);
        Assert.Contains("[Canvas/Menu/FreeGold/buttonVk] hidden", printed);
        // After a restart the page's button stays hidden, so it cannot pay again.
        Restart().Run("wait 1.1");
        Assert.False(Play.Find<FreeGold>().buttonVk.activeSelf);
        Assert.Equal(2, ZPlayerPrefs.GetInt("Gold"));
    }

    [Fact]
    public void FirstStartRecordsTheBaselineOnly()
    {
        Play p = new Play().Start();
        string printed = p.Run("wait 1.1");
        Assert.Equal(1, PlayerPrefs.GetInt("DayStart"));
        // The first start stores today's day of the year as the last award day and DayStart 1, and
        // shows no daily panel.
        Assert.Equal(DateTime.Now.DayOfYear, ZPlayerPrefs.GetInt("TimeDayAward"));
        Assert.DoesNotContain("CanvasFreeEveryDay", printed);
    }

    /// <summary>A streak at day, last claimed daysAgo, started and run past EveryDay's check.</summary>
    static string Claimed(int day, int daysAgo)
    {
        Play p = new Play();
        // 10801 seconds is three hours and one second, so the stored uptime is just past a
        // three-hour wait.
        ZPlayerPrefs.SetInt("AndroidTimeAward", Uptime() - 10801);
        // DayStart 2 marks a player past the first start, so the daily check runs.
        PlayerPrefs.SetInt("DayStart", 2);
        PlayerPrefs.SetInt("Day", day);
        // The last claim is set daysAgo days back, stored as that day's number in its year.
        ZPlayerPrefs.SetInt("TimeDayAward", DateTime.Now.AddDays(-daysAgo).DayOfYear);
        return p.Start().Run("wait 1.1");
    }

    [Fact]
    public void NextDayShowsItsOwnPanelAfterThreeHoursOfUptime()
    {
        // Claimed one day ago with Day at 15, the panel spawned from CanvasFreeEveryDay is
        // expected to show Day 15.
        Assert.Contains("[CanvasFreeEveryDay(Clone)/dayT] text \"Day 15\"", Claimed(15, 1));
    }

    [Fact]
    public void TwoMissedDaysRestartTheStreak()
    {
        // Last claimed on 30 December of last year.
        Claimed(5, DateTime.Now.DayOfYear + 1);
        // Both Day and DayStart go back to 0.
        Assert.Equal(0, PlayerPrefs.GetInt("Day"));
        Assert.Equal(0, PlayerPrefs.GetInt("DayStart"));
    }

    [Fact]
    public void DayPanelOkPaysAndMovesTheStreak()
    {
        Play p = new Play();
        PlayerPrefs.SetInt("Day", 3);
        p.Start();
        // The daily panel is spawned from Resources by hand and its reward fields set, so Ok pays
        // known amounts.
        DayMoney day = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load("UI/Garage/CanvasFreeEveryDay", typeof(GameObject)))).GetComponent<DayMoney>();
        day.gold = 3;
        day.money = 800;
        day.day = 3;
        string printed = p.Run("wait 0.1", "tap DayMoney.Ok", "wait 0.4");
        Assert.Contains("[Canvas/Money] text \"800\"", printed);
        Assert.Equal(3, ZPlayerPrefs.GetInt("Gold"));
        // Day moves from 3 to 4 after paying.
        Assert.Equal(4, PlayerPrefs.GetInt("Day"));
        // Unity's == treats a destroyed object as null, so this checks that Ok destroyed the panel
        // within 0.4 s.
        Assert.True(day == null);
    }

    [Fact]
    public void NewPlayersCarStandsInSlotOneWithFullBarsAndMayRace()
    {
        new Play().Start().Run("wait 1");
        Assert.Equal(1, PlayerPrefs.GetInt("CurrentSlot"));
        // A new player's first slot starts with 10 repair bars, and the first map button is
        // usable.
        Assert.Equal(10, PlayerPrefs.GetInt("KeyBar_slot_1"));
        Assert.True(Play.Find<MyRaceButton>().maps[0].interactable);
    }

    [Fact]
    public void RepairBarsRefillForTheSlotsNotInUse()
    {
        Play p = new Play();
        KeyCrash.slotStart = 1;
        PlayerPrefs.SetInt("CurrentSlot", 1);
        PlayerPrefs.SetInt("KeyBar_slot_1", 2);
        PlayerPrefs.SetInt("KeyBar_slot_2", 5);
        for (int slot = 1; slot <= 5; slot++)
            PlayerPrefs.SetInt("UptimeRepairSlot_" + slot, Uptime() - 1300);
        p.Start().Run("wait 0.2");
        // A repair video closed before its end adds no bar.
        Play.Find<VideoGarageManager>().onRewardedVideoClosed();
        // Slot 1 is in use and stays at 2, while slot 2 goes from 5 to 7 and the unset slot 4 is
        // expected at 4.
        Assert.Equal(2, PlayerPrefs.GetInt("KeyBar_slot_1"));
        Assert.Equal(7, PlayerPrefs.GetInt("KeyBar_slot_2"));
        Assert.Equal(4, PlayerPrefs.GetInt("KeyBar_slot_4"));
        KeyCrash key = Play.Find<KeyCrash>();
        // 2 of 10 bars: 2 / 10 = 0.2, shown in red.
        Assert.Equal(0.2f, key.imgBar.fillAmount, 3);
        Assert.Equal(Color.red, key.imgBar.color);
        // Two bars are enough to race; once slot 1 is emptied below, the check fails.
        Assert.True(KeyCrash.CarOkRace());
        // Quitting from the garage schedules the repaired-cars notification, printed by the host
        // with its delay.
        Assert.Contains("> notification in 80 min: Your cars are repaired. Time to race!", p.Run("tap KeyCrash.ButtornQuit", "wait 0.1"));
        PlayerPrefs.SetInt("KeyBar_slot_1", 0);
        Assert.False(KeyCrash.CarOkRace());
    }

    [Fact]
    public void X2RepairBonusRefillsEveryFiveMinutes()
    {
        Play p = new Play();
        KeyCrash.slotStart = 0;
        PlayerPrefs.SetInt("CurrentSlot", 1);
        PlayerPrefs.SetInt("KeyBar_slot_2", 5);
        ZPlayerPrefs.SetInt("x2Repair", 1);
        for (int slot = 1; slot <= 5; slot++)
            PlayerPrefs.SetInt("UptimeRepairSlot_" + slot, Uptime() - 400);
        p.Start();
        // An object tagged Player is put in the scene before the frames run.
        new GameObject("Car").tag = "Player";
        p.Run("wait 1");
        Assert.Equal(6, PlayerPrefs.GetInt("KeyBar_slot_2"));
        // On the run's first start too, the selected slot gets no bar.
        Assert.Equal(0, PlayerPrefs.GetInt("KeyBar_slot_1"));
    }
}
