/*
 * Drives the settings screen through "set" and "tap" commands and checks the printed output or
 * component state. GarageTests.Restart then starts the game again, and the same assertions confirm
 * each choice was stored and reapplied. Most runs wait 0.2 seconds before changing anything,
 * because a language picked right after start is not kept.
 */
using UnityEngine;
using Xunit;

public class SettingsTests
{
    /// <summary>
    /// Looked up on every access, so after a restart it returns the new SettingGame, and it is null
    /// once the screen has been destroyed.
    /// </summary>
    static SettingGame Screen { get { return Play.Find<SettingGame>(); } }

    [Fact]
    public void GraphicsAndEffectsApplyAndLastAfterARestart()
    {
        Play p = new Play().Start();
        string printed = p.Run("wait 0.2", "set effectCity true", "set headligts true", "set anisotropic true", "set qualityGraphics 2", "set cameraFar 500");
        Assert.Contains("[GarageBuilding/lights] shown", printed);
        Assert.Contains("(Clone)/frontLight] shown", printed);
        Assert.Contains("> quality level: 2", printed);
        Play again = GarageTests.Restart();
        again.Run("wait 0.2");
        Assert.True(Screen.effectCity.isOn && Screen.headligts.isOn && Screen.anisotropic.isOn);
        Assert.Equal(2, Screen.qualityGraphics.value);
        Assert.Equal(500f, Screen.cameraFar.value);
        // The full output of the restarted run is searched, so the lights must never be switched
        // off while the saved effect setting is reapplied.
        Assert.DoesNotContain("[GarageBuilding/lights] hidden", again.Out.ToString());
    }

    [Fact]
    public void SoundSwitchAndVolumesGoToTheListenerAndMixers()
    {
        Play p = new Play().Start();
        // Turning sound off is expected to drive the listener volume to 0, and the restarted game
        // must apply it again.
        p.Run("wait 0.2", "set sound false", "set musicVolume -20");
        Assert.Equal(0f, AudioListener.volume);
        GarageTests.Restart().Run("wait 0.2");
        float music;
        // Music volume is read back from the exposed mixer parameter, so the -20 set on the slider
        // must reach the mixer unchanged.
        Play.Find<MoveCamera>().mixerMusic.GetFloat("MusicVolume", out music);
        Assert.Equal(-20f, music);
        Assert.Equal(0f, AudioListener.volume);
        Assert.False(Screen.sound.isOn);
    }

    [Fact]
    public void LanguageRelabelsSettingsAndGarage()
    {
        Play p = new Play().Start();
        // The extra 1.1 seconds gives the relabeling time to reach both the settings texts and the
        // garage labels.
        string printed = p.Run("wait 0.2", "set dropLang 1", "wait 1.1");
        Assert.Contains("[Canvas/CanvasSetting/textSetting[0]] text \"Настройки игры\"", printed);
        Assert.Contains("[Canvas/Menu/GarageLang/Label_0] text \"Гонка\"", printed);
        Assert.True(LocalizationManager.langss);
        GarageTests.Restart().Run("wait 1.2");
        Assert.Equal(1, Screen.dropLang.value);
        Assert.Equal("Ремонт", Play.Find<GarageLang>().lang[2].text);
    }

    [Fact]
    public void LanguageChosenJustAfterStartIsIgnored()
    {
        Play p = new Play().Start();
        p.Run("set dropLang 1", "wait 1.1");
        // Localization stays 0 and the settings title keeps its English text, because the change
        // came without the initial wait.
        Assert.Equal(0, PlayerPrefs.GetInt("Localization"));
        Assert.Equal("Game settings", Screen.textSetting[0].text);
    }

    [Fact]
    public void UnitsControlsFrameRateRecordingAndNameLast()
    {
        Play p = new Play().Start();
        string printed = p.Run("wait 0.2", "set unit 1", "tap SettingGame.UnitSystemButt", "tap SettingGame.ControlCarAccelerometr", "set fps false", "set record true",
            "set namePlayer Alex", "tap SettingGame.OkName", "wait 0.1");
        Assert.Contains("[ManagerScene/unit] text \"m/h\"", printed);
        Assert.DoesNotContain("error:", printed);
        Assert.Contains("[Canvas/CanvasSetting/chek_2] shown", printed);
        // Turning the fps toggle off is expected to cap the frame rate at 30, both now and after
        // the restart.
        Assert.Contains("> target frame rate: 30", printed);
        Play again = GarageTests.Restart();
        again.Run("wait 0.2");
        Assert.Equal(1, Screen.unit.value);
        Assert.Equal(1, PlayerPrefs.GetInt("ControlCarPlayer"));
        Assert.Contains("> target frame rate: 30", again.Out.ToString());
        Assert.True(Screen.record.isOn);
        Assert.Equal("Alex", Screen.namePlayer.text);
    }

    [Fact]
    public void PagesPanelsAndClosingAnimation()
    {
        Play p = new Play().Start();
        string printed = p.Run("tap SettingGame.OpenUserAg", "tap SettingGame.OpenPrivacy", "tap SettingGame.OpenDeveloper",
            "tap SettingGame.OpenQuality", "tap SettingGame.BackQuality");
        Assert.Contains("> open url: http://gamestudio.example/en/user_agreement.html", printed);
        Assert.Contains("> open url: http://gamestudio.example/en/privacy_notice.html", printed);
        Assert.Contains("[Canvas/PanelDeveloper] shown", printed);
        Assert.Contains("[Canvas/CanvasSetting/panelQualitys] hidden", printed);
        p.Run("tap SettingPanelAnim.Back");
        // After the Back tap the animator's Back flag is expected to be false again, and Off
        // removes the screen so Screen becomes null.
        Assert.False(Screen.GetComponent<Animator>().GetBool("Back"));
        p.Run("tap SettingPanelAnim.Off");
        Assert.Null(Screen);
    }
}
