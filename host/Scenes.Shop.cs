// The garage's reputation level, the in-app purchases and their result panel, the gold "+" and the car
// pictures on the three garage slots.
using UnityEngine;

public static partial class Scenes
{
    static partial void Shop()
    {
        Transform canvas = Obj("Canvas").transform;
        Make("RpManager", canvas, typeof(RpManager));
        Make("Purhaser", null, typeof(Purhaser));
        // The purchase result panel and its parts start hidden; each purchase shows its own part.
        BuyOk buyOk = Make("BuyOk", canvas, typeof(BuyOk)).GetComponent<BuyOk>();
        buyOk.panel = HiddenPart("panel", buyOk.transform);
        buyOk.goldImg = HiddenPart("goldImg", buyOk.panel.transform);
        buyOk.moneyImg = HiddenPart("moneyImg", buyOk.panel.transform);
        buyOk.panelKit = HiddenPart("panelKit", buyOk.panel.transform);
        buyOk.panelAdd = HiddenPart("panelAdd", buyOk.panel.transform);
        buyOk.panelX2 = HiddenPart("panelX2", buyOk.panel.transform);
        GoldAnimPlus plus = Make("GoldAnimPlus", canvas, typeof(GoldAnimPlus)).GetComponent<GoldAnimPlus>();
        plus.plus = HiddenPart("plus", plus.transform);
        for (int i = 1; i <= 3; i++)
            Make("Slot_" + i, canvas, typeof(PosIconCar)).GetComponent<PosIconCar>().sm = (PosIconCar.SliderModes)(i - 1);
    }

    static GameObject HiddenPart(string name, Transform parent)
    {
        GameObject go = Make(name, parent);
        go.SetActive(false);
        return go;
    }
}
