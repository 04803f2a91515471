using System;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void TheGarageStartsAndAnswersATap()
    {
        Play play = new Play();
        ZPlayerPrefs.SetInt("Gold", 12);
        play.Start();
        Assert.Contains("[Canvas/Gold] text \"12\"", play.Out.ToString());
        string printed = play.Run("tap ButtonMenu.OpenMarketGoldAndMoney", "tap ButtonMenu.Nothing");
        Assert.Contains("[MarketGoldAndMoney] shown", printed);
        Assert.Contains("error: ButtonMenu has no public handler Nothing()", printed);
        Assert.Empty(EngineHost.Exceptions);
    }

    [Fact]
    public void CanvasIsScaledByScreenHeight()
    {
        Environment.SetEnvironmentVariable("UNITY_SCREEN_HEIGHT", "1440");
        try
        {
            new Play().Start();
            Assert.Equal(2f, GameObject.Find("Canvas").GetComponent<Canvas>().scaleFactor);
        }
        finally
        {
            Environment.SetEnvironmentVariable("UNITY_SCREEN_HEIGHT", null);
        }
    }

    [Fact]
    public void SceneFlagsFollowTheLoadedScene()
    {
        Play play = new Play().Start();
        Assert.True(ManagerGarage.garage);
        Assert.Equal(0.022f, Time.fixedDeltaTime);
        Time.timeScale = 0;
        Application.LoadLevelAsync("LoadCity");
        play.Run("wait 0.1");
        Assert.False(ManagerGarage.garage);
        Assert.Equal(1f, Time.timeScale);
    }
}
