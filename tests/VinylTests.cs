// The decal (vinyl) editor in the garage: browse the catalogue, add decals to a side, select, move,
// scale and turn them by touch, side modes and mirror, recolour, delete, pay in gold and keep them.
using System.Linq;
using UnityEngine;
using Xunit;

public class VinylTests
{
    /// <summary>The garage with this much gold, its car spawned, editing the left side.</summary>
    Play Garage(int gold = 0)
    {
        // Static, so it is set before every test; the catalogue test checks that browsing leaves
        // it true.
        VinilsPosition.vinilColor = true;
        Play p = new Play();
        ZPlayerPrefs.SetInt("Gold", gold);
        p.Start().Run("wait 1", "tap ButtonVilnilManager.LeftSide");
        return p;
    }

    static VinilsPosition[] Decals
    {
        // GetComponents is used here, unlike Count in the shop tests, so each decal component is
        // returned even when several share an object.
        get { return EngineHost.SceneObjects().SelectMany(go => go.GetComponents<VinilsPosition>()).ToArray(); }
    }

    static ButtonSelect[] Buttons
    {
        get { return EngineHost.SceneObjects().SelectMany(go => go.GetComponents<ButtonSelect>()).ToArray(); }
    }

    [Fact]
    public void Catalogue_EachCategoryOpensAndGoesBack()
    {
        Play p = Garage();
        Assert.Contains("[Canvas/Vinils/selectVinil/sideVinil] shown", p.Run("tap selectVinil.SideSelect"));
        foreach (string kind in new[] { "color", "circle", "figure", "flag", "flame", "line", "logo", "number", "shield", "skull",
            "spot", "square", "star", "symbol", "text", "tile", "wing" })
        {
            // The method name is built from the category, so "flag" becomes "FlagSelect".
            string opened = p.Run("tap selectVinil." + char.ToUpper(kind[0]) + kind.Substring(1) + "Select");
            Assert.Contains("[Canvas/Vinils/selectVinil/" + kind + "] shown", opened);
            Assert.Contains("[Canvas/Vinils/selectVinil/sideVinil] hidden", opened);
            Assert.Contains("[Canvas/Vinils/selectVinil/" + kind + "] hidden", p.Run("tap selectVinil.BackVinil"));
        }
        Assert.Contains("[Canvas/Vinils/selectVinil/sideVinil] hidden", p.Run("tap selectVinil.AllDeActive"));
        Assert.True(VinilsPosition.vinilColor);
    }

    [Fact]
    public void AddedDecal_SitsOnItsSideWithItsButtonInThatList()
    {
        Play p = Garage();
        // Skull_4 on the right side yields "skull 1" at x 1.2 under the car clone, with one
        // 150-wide button in RightPanel.
        p.Run("tap ButtonVilnilManager.RightSide", "tap ManagerVinils.Skull_4", "wait 0.1");
        VinilsPosition decal = Decals.Single();
        Assert.Equal("skull 1", decal.name);
        Assert.Equal(1, decal.startPos);
        Assert.Equal("Vehicle_1(Clone)", decal.transform.parent.name);
        Assert.Equal(1.2f, decal.transform.localPosition.x, 3);
        ButtonSelect button = Buttons.Single();
        Assert.Equal("RightPanel", button.transform.parent.name);
        Assert.Equal(1, button.currentNumber);
        Assert.Equal(150f, button.transform.parent.GetComponent<RectTransform>().sizeDelta.x);
        Assert.Equal(1, PlayerPrefs.GetInt("idButtonVinil"));
    }

    [Fact]
    public void SelectedDecal_FollowsDragPinchAndTurn()
    {
        Play p = Garage();
        p.Run("tap ManagerVinils.Flame_3", "tap ManagerVinils.Star_2", "wait 0.1");
        // Decal numbers follow adding order: flame 1, star 2.
        VinilsPosition flame = Decals.First(d => d.vinilNumber == 1), star = Decals.First(d => d.vinilNumber == 2);
        Buttons.First(b => b.currentNumber == 1).SelectVinil();
        // A one-finger drag of 50 moves only the selected flame, to z -0.4; the unselected star
        // stays at 0.
        p.Run("touch 100 100 50 0");
        Assert.Equal(-0.4f, flame.transform.localPosition.z, 3);
        Assert.Equal(0f, star.transform.localPosition.z, 3);

        // Two fingers moving apart set the projector size to 0.82; the next step twists them to
        // give a non-zero z angle.
        p.Run("touch 100 100 -20 0 300 100 20 0");
        Assert.Equal(0.82f, flame.GetComponent<Projector>().orthographicSize, 3);
        p.Run("touch 100 100 0 0 300 100 0 -50");
        Assert.NotEqual(0f, flame.transform.eulerAngles.z);
        Assert.Contains("[Canvas/Vinils/goldInstal] text \"1\"", p.Out.ToString());
    }

    [Fact]
    public void SideModeAndMirror_MoveTheProjection()
    {
        Play p = Garage();
        p.Run("tap ManagerVinils.Number_5", "wait 0.1");
        VinilsPosition decal = Decals.Single();
        // Double-sided mode lengthens the projector to 2.34 and flips the decal to x -1.2; Mirror
        // then turns it to y 270 and back to x 1.2.
        Assert.Contains("[Canvas/Vinils/butOneSide] shown", p.Run("tap ManagerVinils.DoubleSudes"));
        Assert.Equal(2.34f, decal.GetComponent<Projector>().farClipPlane);
        Assert.Equal(-1.2f, decal.transform.localPosition.x, 3);

        p.Run("tap ManagerVinils.Mirror");
        Assert.Equal(270f, decal.transform.eulerAngles.y, 2);
        Assert.Equal(1.2f, decal.transform.localPosition.x, 3);
        p.Run("tap ManagerVinils.OneSides", "tap ManagerVinils.OffMirror");
        // Returning to one side and clearing the mirror leaves length 0.83 and y 90.
        Assert.Equal(0.83f, decal.lenghtProjector);
        Assert.Equal(90f, decal.transform.eulerAngles.y, 2);
    }

    [Fact]
    public void OpenColourPanel_RecoloursTheSelectedDecal()
    {
        Play p = Garage();
        p.Run("tap ManagerVinils.Spot_7", "wait 0.1");
        Assert.Contains("[Canvas/Vinils/panelColor] shown", p.Run("tap ButtonVilnilManager.PanelColor"));
        // Hue 0.6667 is blue on the HSV wheel and cursorX 1 is full saturation, which gives red 0
        // and blue 1.
        p.Run("set HsvSliderPicker.pointner 0.6667", "set HsvBoxSelector.cursorX 1");
        VinilsPosition decal = Decals.Single();
        Assert.Equal(0f, decal.red, 2);
        Assert.Equal(1f, decal.blue, 2);
        Assert.Equal(1f, decal.cursorX);

        // A second PanelColor tap closes the panel, so moving the hue to 0 leaves the decal blue.
        p.Run("tap ButtonVilnilManager.PanelColor", "set HsvSliderPicker.pointner 0");
        Assert.Equal(1f, decal.blue, 2);
    }

    [Fact]
    public void Delete_RemovesTheSelectedDecalAndDeleteAllTheRest()
    {
        Play p = Garage();
        p.Run("tap ManagerVinils.Color_2", "tap ManagerVinils.Figure_1", "tap ManagerVinils.Wing_3", "wait 0.1");
        // Delete removes the last-added, selected decal, number 3; decals 1 and 2 remain, and
        // their buttons give the list width 2 × 150 = 300.
        p.Run("tap ManagerVinils.Delete", "wait 0.1");
        Assert.Equal(new[] { 1, 2 }, Decals.Select(d => d.vinilNumber).OrderBy(n => n));
        Assert.Equal(new[] { 1, 2 }, Buttons.Select(b => b.currentNumber).OrderBy(n => n));
        Assert.Equal(300f, Buttons[0].transform.parent.GetComponent<RectTransform>().sizeDelta.x);

        p.Run("tap ManagerVinils.DeleteAll", "wait 0.1");
        Assert.Empty(Decals);
        Assert.Empty(Buttons);
    }

    [Fact]
    public void PaidDecal_IsKept_LeavingWithoutPayingDropsTheRestAndItsPrice()
    {
        Play p = Garage(gold: 0);
        // The drag after adding makes the saved height below differ from where the decal first
        // landed.
        p.Run("tap ManagerVinils.Shield_6", "wait 0.1", "touch 100 100 0 50");
        // With 0 gold, installing shows the not-enough text and the decal stays unsaved.
        string unpaid = p.Run("tap ButtonVilnilManager.InstallVinil");
        Assert.Contains("[Canvas/Vinils/textNotMoney] shown", unpaid);
        Assert.Equal(0, ZPlayerPrefs.GetInt("Gold"));
        Assert.False(Decals.Single().save_vinil);

        // From 5 gold one install costs 1, leaving 4.
        ZPlayerPrefs.SetInt("Gold", 5);
        string paid = p.Run("tap ButtonVilnilManager.InstallVinil");
        Assert.Equal(4, ZPlayerPrefs.GetInt("Gold"));
        Assert.Contains("[Canvas/Gold] text \"4\"", paid);
        // Recorded before the next drag, so it is the height at the moment of payment.
        float height = Decals.Single().transform.localPosition.y;
        // A second, unpaid roof decal is added and moved; the manager's gold of 1 is its pending
        // price.
        p.Run("touch 100 100 0 50", "tap ButtonVilnilManager.RoofSide", "tap ManagerVinils.Square_9", "wait 0.1", "touch 100 100 30 0");
        Assert.Equal(1, Play.Find<ManagerVinils>().gold);

        // Leaving loads the garage again: the paid decal as saved, the unpaid one and its price gone.
        Assert.Contains("> scene LoadMenu", p.Run("tap ButtonVilnilManager.Back", "wait 1"));
        // After the reload only the paid decal returns, at its paid height on the left-side list,
        // and the pending price is back to 0.
        VinilsPosition kept = Decals.Single();
        Assert.Equal("Vehicle_1(Clone)", kept.transform.parent.name);
        Assert.Equal(height, kept.transform.localPosition.y, 3);
        Assert.Equal("LeftPanel", Buttons.Single().transform.parent.name);
        Assert.Equal(0, Play.Find<ManagerVinils>().gold);
    }
}
