/*
 * Drives the garage shop through the scripted play host, seeding saved prefs and then reading back
 * the prefs, scene objects and printed log. The reputation level prize and kit offer are checked
 * first, then unpaid and paid kit purchases and the gold car offer that follows. The remaining
 * tests cover the gold count-up panel, the sale popup and a slot's car icon. The static
 * UnityPurchasing.paid flag is shared by every test, so the test that sets it restores it in a
 * finally block.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class ShopTests
{
    /// <summary>
    /// Counts scene objects that carry at least one T, not T components, so two components on one
    /// object count once.
    /// </summary>
    static int Count<T>() where T : Component
    {
        return EngineHost.SceneObjects().Count(go => go.GetComponent<T>() != null);
    }

    /// <summary>A garage started with this reputation, its level prize already paid, the offer open.</summary>
    static Play Garage(int rp, int lvl)
    {
        Play p = new Play();
        ZPlayerPrefs.SetInt("ReputationPoints", rp);
        // The prize key is built from the level, so level 4 writes "RpPrize_4".
        ZPlayerPrefs.SetInt("RpPrize_" + lvl, 1);
        p.Start().Run("wait 1.5");
        return p;
    }

    [Fact]
    public void StoredReputationShowsLevelPrizeAndKitOfferOnce()
    {
        Play p = new Play();
        ZPlayerPrefs.SetInt("ReputationPoints", 10000);
        p.Start().Run("wait 2.5");
        RpManager rp = Play.Find<RpManager>();
        Assert.Equal("4", rp.textLvl.text);
        Assert.Equal(0.4f, rp.barLvl.fillAmount, 3);
        // Either form of the level prize is accepted: 20 gold or 8000 money.
        Assert.True(ZPlayerPrefs.GetInt("Gold") == 20 || ZPlayerPrefs.GetInt("Money") == 8000);
        Assert.Equal("OfferKit", Play.Find<SpecialOfferCar>().goldCar);
        string printed = p.Out.ToString();
        Assert.Contains("> cloud save progress", printed);
        Assert.Contains("ACHIEVEMENT_ID_LEVEL_4 100: no player signed in", printed);
        Assert.Contains("text \"Starter kit: gold and money at a discount\"", printed);

        // Starting the manager again and waiting must not add a second prize or offer; that is
        // what "once" in the test name checks.
        rp._start();
        p.Run("wait 4");
        Assert.Null(Play.Find<RandomPrize>());
        Assert.Equal(1, Count<SpecialOfferCar>());
    }

    [Fact]
    public void UnpaidOfferCreditsNothingAndNoCloses()
    {
        // Set explicitly because the flag is static and outlives each test.
        UnityPurchasing.paid = false;
        Play p = Garage(10000, 4);
        Assert.Contains("> billing: purchase kit: not paid", p.Run("tap SpecialOfferCar.Ok_3", "wait 1"));
        // Money and gold are summed so that a credit of either one fails the check.
        Assert.Equal(0, ZPlayerPrefs.GetInt("Money") + ZPlayerPrefs.GetInt("Gold"));
        Assert.Equal(1, Count<SpecialOfferCar>());
        p.Run("tap SpecialOfferCar.Close");
        Assert.Equal(0, Count<SpecialOfferCar>());
    }

    [Fact]
    public void PaidKitIsCreditedAndCountedThenGoldCarIsOwned()
    {
        UnityPurchasing.paid = true;
        try
        {
            // Money is set after the garage starts, so the 100500 read below means the kit adds
            // 100000 money to the 500, along with 200 gold.
            Play p = Garage(25000, 6);
            ZPlayerPrefs.SetInt("Money", 500);
            string printed = p.Run("tap SpecialOfferCar.Ok_3", "wait 3");
            Assert.Equal(100500, ZPlayerPrefs.GetInt("Money"));
            Assert.Equal(200, ZPlayerPrefs.GetInt("Gold"));
            Assert.Contains("[Canvas/BuyOk/panel/panelKit] shown", printed);
            Assert.Contains("[Canvas/BuyOk/money] text \"100500\"", printed);
            Assert.Contains("[Canvas/GoldAnimPlus/plus] shown", printed);
            Assert.Equal(0, Count<SpecialOfferCar>());

            // With the kit bought, a new start offers the gold car instead of the kit.
            Play.Find<RpManager>()._start();
            p.Run("wait 0.1");
            Assert.Equal("OfferGoldCar_1", Play.Find<SpecialOfferCar>().goldCar);
            p.Run("tap SpecialOfferCar.Ok", "wait 1");
            Assert.Equal(1, ZPlayerPrefs.GetInt("GoldCar_1"));
            Assert.Equal(0, Count<SpecialOfferCar>());
        }
        finally
        {
            UnityPurchasing.paid = false;
        }
    }

    [Fact]
    public void BuyOkCountsTheBoughtGoldUpAndCloses()
    {
        Play p = new Play();
        ZPlayerPrefs.SetInt("Gold", 1000);
        p.Start();
        // With 1000 gold stored and 900 bought, the panel counts up from 1000 - 900 = 100 in steps
        // such as 110 until it reaches 1000.
        string printed = p.Run("tap BuyOk.PlayCalculateGold 900", "wait 1");
        Assert.Contains("[Canvas/BuyOk/panel] shown", printed);
        Assert.Contains("[Canvas/BuyOk/gold] text \"100\"", printed);
        Assert.Contains("[Canvas/BuyOk/gold] text \"110\"", printed);
        printed = p.Run("wait 2.5");
        Assert.Contains("[Canvas/BuyOk/gold] text \"1000\"", printed);
        Assert.Contains("[Canvas/BuyOk/panel] hidden", printed);
        Assert.Contains("[Canvas/BuyOk/panel/panelX2] shown", p.Run("tap BuyOk.PlayX2"));
    }

    [Fact]
    public void SalePopupOkOpensTheMarket()
    {
        Play p = new Play().Start();
        // The sale popup is loaded straight from Resources, not opened through the garage.
        Object.Instantiate(Resources.Load("UI/Garage/CanvasSpecialOffer", typeof(GameObject)));
        p.Run("tap SalePanel.Ok");
        Assert.True(ButtonMenu.instance.marketGoldAndMoney.activeSelf);
        Assert.Equal(0, Count<SalePanel>());
    }

    [Fact]
    public void SlotShowsItsCarIconOnceAndDropsIt()
    {
        Play p = new Play();
        // Plain PlayerPrefs, unlike the ZPlayerPrefs used elsewhere.
        PlayerPrefs.SetInt("Icon_slot_2", 4);
        PlayerPrefs.SetInt("CurrentSlot", 2);
        // Tapping IntastiateIcon twice still leaves a single child, named after the slot number.
        p.Start().Run("tap Slot_2:PosIconCar.IntastiateIcon", "tap Slot_2:PosIconCar.IntastiateIcon");
        Transform slot = GameObject.Find("Slot_2").transform;
        Assert.Equal(1, slot.childCount);
        Assert.Equal("icon_2", slot.GetChild(0).name);
        Assert.NotNull(slot.GetChild(0).GetComponent<UnityEngine.UI.Image>());
        p.Run("tap Slot_2:PosIconCar.DestroyIcon");
        Assert.Equal(0, slot.childCount);
    }
}
