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
        buyOk.panel = Hidden("panel", buyOk.transform);
        buyOk.goldImg = Hidden("goldImg", buyOk.panel.transform);
        buyOk.moneyImg = Hidden("moneyImg", buyOk.panel.transform);
        buyOk.panelKit = Hidden("panelKit", buyOk.panel.transform);
        buyOk.panelAdd = Hidden("panelAdd", buyOk.panel.transform);
        buyOk.panelX2 = Hidden("panelX2", buyOk.panel.transform);
        GoldAnimPlus plus = Make("GoldAnimPlus", canvas, typeof(GoldAnimPlus)).GetComponent<GoldAnimPlus>();
        plus.plus = Hidden("plus", plus.transform);
        for (int i = 1; i <= 3; i++)
            Make("Slot_" + i, canvas, typeof(PosIconCar)).GetComponent<PosIconCar>().sm = (PosIconCar.SliderModes)(i - 1);
    }
}
