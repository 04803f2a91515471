// The player's car in the garage: the saved car, new-part markers, nitro and cooling stages, the
// settings screens, the rating, paint and underglow; what is saved is still there after a restart.
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test builds the garage through Garage, changes the car's saved fields on SaveParametrs or
/// taps screen methods, and then checks printed lines, prefs or component fields; the tests about
/// what is kept start a second run with Restart on the same prefs file.
/// </summary>
public class CarTests
{
    /// <summary>
    /// Path of the prefs file used by Garage's run, kept because every new Play points
    /// UNITY_PLAYERPREFS at a fresh empty file and Restart must point it back.
    /// </summary>
    string prefs;

    /// <summary>The garage with this money, gold and reputation, its car spawned and fitted.</summary>
    Play Garage(int money = 0, int gold = 0, int rp = 0)
    {
        Play p = new Play();
        // Read after new Play(), whose constructor has just chosen the new file; read before it,
        // this would hold the previous test's path.
        prefs = Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS");
        // These writes must come after the constructor so they land in this run's file; in the
        // ZPlayerPrefs stub each is stored as plain text in PlayerPrefs.
        ZPlayerPrefs.SetInt("Money", money);
        ZPlayerPrefs.SetInt("Gold", gold);
        ZPlayerPrefs.SetInt("ReputationPoints", rp);
        // The level prizes were paid before (RandomPrize pays gold or money at random).
        for (int level = 1; level <= 29; level++)
            ZPlayerPrefs.SetInt("RpPrize_" + level, 1);
        // Three seconds of frames let LoadMenu bring up the garage and its car before the test
        // reads or changes anything.
        p.Start().Run("wait 3");
        return p;
    }

    /// <summary>The program started again on the same prefs file.</summary>
    Play Restart()
    {
        Play p = new Play();
        // The order matters: the constructor resets the engine and picks a new file, and only
        // after that is the saved path put back, so Start loads what the first run wrote.
        Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", prefs);
        p.Start().Run("wait 3.5");
        return p;
    }

    /// <summary>
    /// Looked up on each use, so after Restart it gives the new run's SaveParametrs rather than the
    /// one from before.
    /// </summary>
    static SaveParametrs Saves { get { return Play.Find<SaveParametrs>(); } }

    [Fact]
    public void SavedCar_AppearsWithItsPartsAndColoursAfterRestart()
    {
        Garage();
        Saves.hood = 2;
        Saves.frontBumper = 1;
        Saves.wheel = 3;
        Saves.wheelRed = 1;
        Saves.number = "RACER";
        // The changed fields are saved here, before the restart reads them back.
        Play.Find<SaveLoadMenu>().SaveCar();

        string shown = Restart().Out.ToString();
        // Printed lines keep their order, so each expected pair checks that the default part is
        // hidden right before the saved part is shown.
        Assert.Contains("[Vehicle_1(Clone)/hood_0] hidden\n[Vehicle_1(Clone)/hood_2] shown", shown);
        Assert.Contains("[Vehicle_1(Clone)/frontBumper_0] hidden\n[Vehicle_1(Clone)/frontBumper_1] shown", shown);
        // wheel 3 is expected as disk_3, and wheelRed 1 as a colour with red at 1.000 and green
        // and blue at 0.596.
        Assert.Contains("[Vehicle_1(Clone)/disk_3] shown\n[Vehicle_1(Clone)/disk_3] material bodyMettalic\n[Vehicle_1(Clone)/disk_3] colour RGBA(1.000, 0.596, 0.596, 1.000)", shown);
        Assert.Contains("[Vehicle_1(Clone)/number] text \"RACER\"", shown);
    }

    [Fact]
    public void NewPartMarker_LightsAboveThresholdAndStaysOffOnceOpened()
    {
        Play p = Garage(rp: 300);
        // With 300 reputation the nitro marker lights at start; opening nitro turns it off.
        Assert.Contains("[ManagerScene/nitro] shown", p.Out.ToString());
        Assert.Contains("[ManagerScene/nitro] hidden", p.Run("tap OpenDetalManager.OpenNitro"));
        // Another car, whose first nitro stage needs more reputation: opening nitro marks none of its parts seen.
        Play.Find<CarController>().nameCar = "car2";
        // 500 is more than the 300 reputation given to Garage, so car2's first nitro stage is
        // still out of reach.
        Play.Find<RPcar>().nitroRp[0] = 500;
        // Upd followed by 1.1 s lets the screen redraw for car2 before nitro is opened again.
        p.Run("tap OpenDetalManager.Upd", "wait 1.1", "tap OpenDetalManager.OpenNitro");
        Assert.Equal(0, PlayerPrefs.GetInt("car2nitro_0"));

        // The same prefs file is loaded again: the tuning marker lights while the nitro marker,
        // once opened, stays off.
        string again = Restart().Out.ToString();
        Assert.Contains("[ManagerScene/tuning] shown", again);
        Assert.DoesNotContain("[ManagerScene/nitro] shown", again);
    }

    [Fact]
    public void NitrousStage_BoughtWithMoneyIsInstalledRatedAndKept()
    {
        Play p = Garage(money: 2000, rp: 300);
        p.Run("tap Nitrous.GreatCar", "wait 0.1");
        // Button1 picks the first stage; with 2000 money and 300 reputation its install button
        // shows.
        Assert.Contains("[Nitrous/instalButton] shown", p.Run("tap Nitrous.Button1"));
        // The car set up again with the install button still shown: installing then fits and takes nothing.
        p.Run("tap Nitrous.GreatCar", "tap Nitrous.Instal", "wait 0.1");
        Assert.Equal(2000, ZPlayerPrefs.GetInt("Money"));
        string installed = p.Run("tap Nitrous.Button1", "tap Nitrous.Instal", "wait 0.2");
        // 2000 − 500 = 1500 taken for the first stage, the same 1500 that
        // PrototypeStage_CostsFiftyGold expects as the resale value of one fitted stage.
        Assert.Equal(500, ZPlayerPrefs.GetInt("Money"));
        Assert.Contains("[Nitrous/instaled[0]] shown", installed);
        // The rating rises to 2200 both on screen and in the WoodCar_1 pref.
        Assert.Contains("[ManagerScene/rating] text \"2200\"", installed);
        Assert.Equal(2200, ZPlayerPrefs.GetInt("WoodCar_1"));
        // The rating bar is the rating over 14200: 2200 / 14200 ≈ 0.155, well inside the 0..1 that
        // the stub's fillAmount clamps to.
        Assert.Equal(2200f / 14200, Play.Find<CarRpLvl>().bar.fillAmount);
        // The next stage costs more than the 500 left: no install button.
        string tooDear = p.Run("tap Nitrous.Button2");
        // The 500 left is below the second stage's price, so the not-enough-money notice shows
        // instead.
        Assert.Contains("[Nitrous/notMoney] shown", tooDear);
        Assert.DoesNotContain("instalButton] shown", tooDear);

        Restart();
        // Read from the restarted run: the saved stage 1 is back, and CarLvl counts 200 nitro
        // rating for it.
        Assert.Equal(1, Saves.n2o_1);
        Assert.Equal(200, Play.Find<CarLvl>().nitroRp);
    }

    [Fact]
    public void PrototypeStage_CostsFiftyGold()
    {
        Play p = Garage(gold: 60);
        // Prototype unlocked and stage 1 fitted are set straight on the live saves before the
        // nitro screen opens.
        Saves.nitroPrototype = 1;
        Saves.n2o_1 = 1;
        p.Run("tap Nitrous.GreatCar", "tap Nitrous.OpenNitro");
        Assert.Contains("[Nitrous/instalPrototype] shown", p.Run("tap Nitrous.ButtonPrototype"));
        string installed = p.Run("tap Nitrous.GoldBuy", "tap Nitrous.InstalFree");
        // 60 − 10 = 50 gold taken for the prototype.
        Assert.Equal(10, ZPlayerPrefs.GetInt("Gold"));
        Assert.Contains("[Nitrous/inst6] shown", installed);
        Assert.Equal(1, Saves.n2o_7);
        // The prototype has no money price: the fitted stage alone is counted, once.
        Assert.Equal(1500, Play.Find<Nitrous>().moneySale);
    }

    [Fact]
    public void CoolingStage_IsInstalledAndResoldAtItsCoolingPrice()
    {
        Play p = Garage(money: 1000, rp: 200);
        // Stage 2 is marked fitted beforehand, so after the install two cooling parts are in
        // place.
        Saves.cooling_2 = 1;
        p.Run("tap CoolingManager.GreatCar", "wait 0.1", "tap CoolingManager.Button1", "tap CoolingManager.Instal", "wait 0.2");
        // 1000 − 0: the first cooling stage takes all 1000 money.
        Assert.Equal(0, ZPlayerPrefs.GetInt("Money"));
        Assert.Equal(1, Saves.cooling_1);
        // Both fitted parts at their cooling prices, counted once after the install.
        Assert.Equal(3200, Play.Find<CoolingManager>().moneySale);
    }

    [Fact]
    public void SteeringAndNitroSettings_CostOneGoldAndReachTheCar()
    {
        Play p = Garage(gold: 2);
        p.Run("tap SettingCar.GreatCar", "tap SettingCar.ButtonWheelRotation");
        // The slider's stub setter fires onValueChanged, and the screen is expected to print the
        // new value on its label.
        Assert.Contains("[SettingCar/valueRotationWheel] text \"30\"", p.Run("set sliderRotationWheel 30"));
        p.Run("tap SettingCar.ApplyRotationWheel");
        // 2 − 1 = 1 gold spent on applying the steering angle.
        Assert.Equal(1, ZPlayerPrefs.GetInt("Gold"));
        // With no nitro stage fitted the nitro setting stays locked.
        Assert.Contains("[SettingCar/lockedPanel] shown", p.Run("tap SettingCar.ButtonPanelNos"));

        Restart();
        // The restarted run reads the saved 30 back into the car's maximum steering.
        Assert.Equal(30, Play.Find<CarController>().steerMaxx);
    }

    [Fact]
    public void Suspension_AppliedToTheWheels()
    {
        Play p = Garage(gold: 1);
        // A suspension stage is marked fitted so the settings panel opens for editing.
        Saves.suspension_4 = 1;
        p.Run("tap SettingCarSuspension.GreatCar", "tap SettingCarSuspension.PanelActive", "set dampingSlider 1.5",
            "tap SettingCarSuspension.Apply", "wait 0.1");
        Assert.Equal(0, ZPlayerPrefs.GetInt("Gold"));
        // 1 − 0 = 1 gold spent, and a damping slider value of 1.5 is expected to give a damper of
        // 6750 on the first wheel.
        Assert.Equal(6750, Play.Find<CarController>().wheelCol[0].suspensionSpring.damper);
    }

    [Fact]
    public void GearRatios_PreviewTopSpeedApplyAndReset()
    {
        Play p = Garage(gold: 1);
        // Gear stages 2 and 3 are marked fitted so the transmission screen can be changed.
        Saves.gear_2 = 1;
        Saves.gear_3 = 1;
        p.Run("tap SettingCarTransmision.GreateCar", "wait 0.1");
        // A ratio of 2 on the second gear is expected to preview 126 as that gear's top speed.
        Assert.Contains("[ManagerScene/speedGear[1]] text \"126\"", p.Run("set sliderGear[1] 2"));
        p.Run("tap SettingCarTransmision.Apply");
        Assert.Equal(0, ZPlayerPrefs.GetInt("Gold"));
        Assert.Equal(2, Play.Find<CarController>().gears[1]);

        // Written while the screen is open, so the redraw after the reset and reopening picks it
        // up and the unit labels read m/h.
        PlayerPrefs.SetInt("UnitSystemValue", 1);
        string reset = p.Run("tap SettingCarTransmision.DefaultGears", "tap SettingCarTransmision.OpenSettingCar", "wait 0.1");
        // The reset puts the second gear back to its default ratio of 3.3.
        Assert.Equal(3.3f, Play.Find<CarController>().gears[1]);
        Assert.Contains("[ManagerScene/systemValue[0]] text \"m/h\"", reset);
    }

    [Fact]
    public void Rating_UnlocksTheNextCarsInTheShop()
    {
        Play p = Garage();
        // The same 8521 goes to the saved rating and to CarLvl's engine rating, so both agree when
        // the shop checks the car.
        ZPlayerPrefs.SetInt("WoodCar_1", 8521);
        Play.Find<CarLvl>().engineRP = 8521;
        Assert.Contains("[Nitrous/imageCar] shown", p.Run("tap Nitrous:CarRpLvl.UpdateCar"));
        Assert.Contains("[Nitrous/buttonBuy] shown", p.Run("tap Nitrous:CarRpLvl.UpdateCar_2_3"));
        // Opening cars 2 and 3 is also saved as Wood_2_3 = 1.
        Assert.Equal(1, ZPlayerPrefs.GetInt("Wood_2_3"));
    }

    [Fact]
    public void PaintPanels_OpenOneAtATimeAndBack()
    {
        Play p = Garage();
        // Only one paint panel is open at a time: the wheel panel hides the main paint panel, and
        // Back hides the wheel panel again.
        string wheel = p.Run("tap ColorManager.OpenWheel");
        Assert.Contains("[ManagerScene/paintWheel] shown", wheel);
        Assert.Contains("[ManagerScene/panelPaint] hidden", wheel);
        Assert.False(MoveCamera.disk);
        Assert.Contains("[ManagerScene/paintWheel] hidden", p.Run("tap ColorManager.Back"));
        Assert.Contains("[ManagerScene/paintBody] shown", p.Run("tap ColorManager.OpenBody"));
        Assert.True(MoveCamera.disk);
        Assert.False(MoveCamera.body);
    }

    [Fact]
    public void BodyAndWheelPaint_ShowOnTheCar()
    {
        Play p = Garage();
        // bodyRed 1 with bodyMaterial 1 is expected as the matt material in pure red; wheel 0 with
        // wheelBlue 0 as disk_0 with blue at 0.
        Saves.bodyRed = 1;
        Saves.bodyMaterial = 1;
        Saves.wheel = 0;
        Saves.wheelBlue = 0;
        string painted = p.Run("tap SaveParametrs.Body", "tap BodyManager.BodyUpdate", "tap SaveParametrs.Wheel", "tap WheelManager._start");
        Assert.Contains("[Vehicle_1(Clone)/body/rendrer] material bodyMatt\n[Vehicle_1(Clone)/body/rendrer] colour RGBA(1.000, 0.000, 0.000, 1.000)", painted);
        Assert.Contains("[Vehicle_1(Clone)/disk_0] colour RGBA(0.596, 0.596, 0.000, 1.000)", painted);
    }

    [Fact]
    public void Underglow_NeedsReputationCostsFiveGoldAndResets()
    {
        Play p = Garage(gold: 6, rp: 2000);
        // 2000 reputation is enough for the underglow, so its install button shows at start.
        Assert.Contains("[ColorBacklight/instal] shown", p.Out.ToString());
        // A hue of 0.6667 is two thirds of the colour wheel, 240°, blue in HSV; with the box
        // cursor at (1, 1) the saved colour is expected at red 0 and blue 1.
        p.Run("tap ColorBacklight.OpenPanel", "set HsvSliderPicker.pointner 0.6667", "set HsvBoxSelector.cursorX 1", "set HsvBoxSelector.cursorY 1");
        string installed = p.Run("tap ColorBacklight.PaintWing");
        // 6 − 1 = 5 gold spent on fitting the underglow.
        Assert.Equal(1, ZPlayerPrefs.GetInt("Gold"));
        Assert.Contains("[ColorBacklight/panelOk] shown", installed);

        Play again = Restart();
        Assert.True(Saves.backlight);
        Assert.Equal(0f, Saves.backlightRed, 2);
        Assert.Equal(1f, Saves.backlightBlue, 2);
        // Nothing in the restarted run hides the backlight, so the saved underglow stays lit;
        // Default on the panel then hides it.
        Assert.DoesNotContain("backlight] hidden", again.Out.ToString());
        Assert.Contains("[Vehicle_1(Clone)/backlight] hidden", again.Run("tap ColorBacklight.OpenPanel", "tap ColorBacklight.Default"));
    }
}
