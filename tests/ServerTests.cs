// The jobs that talk to the game servers, against the server stand-in started in-process and reached
// through http_proxy, and once offline (no proxy: the *.example hosts fail).
using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test gets a fresh instance, so xUnit calls Dispose after every test. This keeps one test's
/// proxy setting and server from carrying into the next.
/// </summary>
public class ServerTests : IDisposable
{
    /// <summary>
    /// Read once, when the instance is constructed and before any test changes http_proxy, so
    /// Dispose can put back the value the process started with.
    /// </summary>
    readonly string proxy = Environment.GetEnvironmentVariable("http_proxy");
    WebApplication server;

    /// <summary>
    /// Whole days from 1970-01-01 to local midnight today. Tests store day stamps relative to it;
    /// for example, Today - 8 means the stored start was eight days ago.
    /// </summary>
    static int Today { get { return (DateTime.Now.Date - new DateTime(1970, 1, 1)).Days; } }

    /// <summary>
    /// Port 0 lets the OS choose a free port, and the first bound URL becomes the proxy. The Play
    /// is created only after http_proxy is set, so the game's requests reach this server, which
    /// reads its files from dataDir.
    /// </summary>
    Play Online(string dataDir = null)
    {
        server = GameServer.Start(0, dataDir);
        Environment.SetEnvironmentVariable("http_proxy", server.Urls.First());
        return new Play();
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("http_proxy", proxy);
        // server stays null when a test never called Online, as in the offline test, so only the
        // proxy is restored there. Wait blocks until shutdown finishes.
        server?.StopAsync().Wait();
    }

    static int Count(string name)
    {
        // Matches exact names, so clone suffixes such as "(Clone)" must be part of the name passed
        // in.
        return EngineHost.SceneObjects().Count(go => go.name == name);
    }

    [Fact]
    public void DateServer_EndsX2BonusAfterSevenServerDaysAndRecordsItsStart()
    {
        Play p = Online();
        ZPlayerPrefs.SetInt("*2", 1);
        // Eight days back is past the seven-day window, so the "*2" flag is expected to be cleared
        // once the server date arrives.
        ZPlayerPrefs.SetInt("DayServerTimeX2Rp", Today - 8);
        ZPlayerPrefs.SetInt("x2Repair", 1);
        ZPlayerPrefs.SetInt("DayServerTimeX2Repair", Today - 7);
        ZPlayerPrefs.SetInt("HourServerTimeX2Repair", 23);
        p.Start().Run("wait 1");
        Assert.True(DateServer.instance.isConnected);
        Assert.Equal(0, ZPlayerPrefs.GetInt("*2"));
        // On the seventh day the bonus lasts until past its starting hour.
        Assert.Equal(1, ZPlayerPrefs.GetInt("x2Repair"));

        // The stored repair start is then expected to move to today's day number and the current
        // local hour.
        DateServer.SetTime();
        p.Run("wait 1");
        Assert.Equal(Today, ZPlayerPrefs.GetInt("DayServerTimeX2Repair"));
        Assert.Equal(DateTime.Now.Hour, ZPlayerPrefs.GetInt("HourServerTimeX2Repair"));
    }

    [Fact]
    public void ServerDataQuest_ShowsCountdownAndTodaysAward()
    {
        // awardDay is static and survives between tests, so it is reset before the run that should
        // raise it to 1.
        ServerDataQuest.awardDay = 0;
        Play p = Online();
        string printed = p.Start().Run("wait 1", "tap ServerDataQuest.OpenPanel");
        ServerDataQuest quest = Play.Find<ServerDataQuest>();
        Assert.True(quest.button.activeSelf);
        // The regex accepts any digit count per field, since the remaining time depends on when
        // the test runs.
        Assert.Matches(@"\[Canvas/EveryDayQuest/time\] text ""\d+:\d+:\d+""", printed);
        Assert.Contains("[Canvas/EveryDayQuest/panelEveryDay] shown", printed);
        Assert.Equal(1, ServerDataQuest.awardDay);
        AwardLang award = Play.Find<AwardLang>();
        // Award day 1 is expected to produce the first award prefab, placed directly under the
        // quest's award panel.
        Assert.Equal("Awaard_1(Clone)", award.name);
        Assert.Same(quest.awardPanel, award.transform.parent);
    }

    [Fact]
    public void TimerAction_ShowsSaleAmountsCountdownAndPopupOncePerSale()
    {
        Play p = Online();
        string printed = p.Start().Run("wait 2");
        Assert.Contains("[Canvas/TimerAction/goldPrice[4]] text \"+ 250\"", printed);
        Assert.Contains("[Canvas/TimerAction/moneyPrice[0]] text \"+1000\"", printed);
        Assert.Matches(@"\[Canvas/TimerAction/time\] text ""\d+:\d+:\d+:\d+""", printed);
        Assert.Contains("[Canvas/TimerAction/panelSpecialOffer] shown", printed);
        Assert.Contains("[MarketGoldAndMoney/action] shown", printed);
        Assert.Equal(1, Count("CanvasSpecialOffer(Clone)"));

        // A second start with the same stored prefs still shows the sale panel, but it must not
        // create the popup again for the same sale.
        printed = p.Start().Run("wait 2");
        Assert.Contains("[Canvas/TimerAction/panelSpecialOffer] shown", printed);
        Assert.Equal(0, Count("CanvasSpecialOffer(Clone)"));
    }

    [Fact]
    public void TimerAction_StaysOffWithoutSaleAndRevertsWhenTheSaleEnds()
    {
        // Copying the data files into a temporary folder lets this test edit BTL.json without
        // changing the files other tests read from the build output.
        string data = Directory.CreateTempSubdirectory().FullName;
        foreach (string f in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "data")))
            File.Copy(f, Path.Combine(data, Path.GetFileName(f)));
        string sale = File.ReadAllText(Path.Combine(data, "BTL.json"));
        // Turning the action flag off makes the server report no sale, so neither the panel nor
        // the popup should appear.
        File.WriteAllText(Path.Combine(data, "BTL.json"), sale.Replace("\"action\":\"true\"", "\"action\":\"false\""));
        Play p = Online(data);
        string printed = p.Start().Run("wait 2");
        Assert.DoesNotContain("panelSpecialOffer] shown", printed);
        Assert.Equal(0, Count("CanvasSpecialOffer(Clone)"));

        File.WriteAllText(Path.Combine(data, "BTL.json"), sale);
        // Restoring the sale but writing an end time in the past makes the timer see a sale that
        // has already ended.
        File.WriteAllText(Path.Combine(data, "saleEnd.txt"), "2020-01-01T00:00:00");
        printed = p.Start().Run("wait 2");
        TimerAction timer = Play.Find<TimerAction>();
        Assert.Contains("[Canvas/TimerAction/panelSpecialOffer] hidden", printed);
        Assert.False(timer.panelSpecialOffer.activeSelf || timer.action[0].activeSelf || timer.isAction);
        Assert.True(timer.noAction[0].activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("ActionSalePanel"));
        Directory.Delete(data, true);
    }

    [Fact]
    public void Offline_LeavesBonusFlagsAndHidesQuestButton()
    {
        // Online is not called here, so no server runs and Dispose only restores the proxy.
        Environment.SetEnvironmentVariable("http_proxy", null);
        Play p = new Play();
        ZPlayerPrefs.SetInt("*2", 1);
        ZPlayerPrefs.SetInt("DayServerTimeX2Rp", 1);
        string printed = p.Start().Run("wait 1");
        // Without a server date, the stored bonus flag must keep its value and the quest button
        // stays hidden.
        Assert.False(DateServer.instance.isConnected);
        Assert.Equal(1, ZPlayerPrefs.GetInt("*2"));
        Assert.Contains("[Canvas/EveryDayQuest/button] hidden", printed);
    }
}
