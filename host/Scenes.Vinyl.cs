// The decal (vinyl) editor in the garage: ManagerVinils with its side chooser (SaveLoadMenu joins it from
// the car's part), the three side lists, the colour picker, the side/mirror/pay buttons, the catalogue
// chooser and the anchors new decals start from.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static partial void Vinyl()
    {
        // This garage is the one where decals are edited.
        Obj("ManagerGarage").GetComponent<ManagerGarage>().paint = true;
        // Where new decals start: beside the car facing it, and above the roof facing down.
        void Anchor(string name, Vector3 position, Vector3 angles)
        {
            Transform t = Make(name, null).transform;
            t.position = position;
            t.eulerAngles = angles;
        }
        Anchor("LeftIntastiateVinil", new Vector3(-1.2f, 0.6f, 0), new Vector3(0, 90, 0));
        Anchor("RightIntastiateVinil", new Vector3(1.2f, 0.6f, 0), new Vector3(0, 270, 0));
        Anchor("FloorIntastiateVinil", new Vector3(0, 1.73f, 0), new Vector3(90, 0, 0));

        Transform screen = Make("Vinils", Obj("Canvas").transform).transform;
        GameObject manager = Obj("ManagerVinils");
        ManagerVinils vinils = manager.AddComponent<ManagerVinils>();
        vinils.leftPanel = Make("LeftPanel", screen, typeof(PanelScrollBottom));
        vinils.rightPanel = Make("RightPanel", screen, typeof(PanelScrollBottom));
        vinils.topPanel = Make("TopPanel", screen, typeof(PanelScrollBottom));
        vinils.goldInstal = Make("goldInstal", screen, typeof(Text)).GetComponent<Text>();
        vinils.butOneSide = Shut(Make("butOneSide", screen));
        vinils.butMirrorOff = Shut(Make("butMirrorOff", screen));
        vinils.butBuyGold = Shut(Make("butBuyGold", screen));
        vinils.textNotMoney = Shut(Make("textNotMoney", screen));
        vinils.butBackOpenPanel = Shut(Make("butBackOpenPanel", screen));
        vinils.panelColor = Shut(Make("panelColor", screen, typeof(HSVPicker)));
        Make("color box", vinils.panelColor.transform, typeof(HsvBoxSelector));
        Make("SliderColor", vinils.panelColor.transform, typeof(HsvSliderPicker));

        ButtonVilnilManager sides = manager.AddComponent<ButtonVilnilManager>();
        sides.back = Make("back", screen, typeof(Button));
        sides.back2 = Make("back2", screen, typeof(Button));
        sides.buttonInstallVinil = Make("buttonInstallVinil", screen, typeof(Button));

        // The catalogue: the side chooser and the category panels start closed.
        selectVinil select = Make("selectVinil", screen, typeof(selectVinil)).GetComponent<selectVinil>();
        foreach (FieldInfo f in typeof(selectVinil).GetFields())
            f.SetValue(select, Shut(Make(f.Name, select.transform)));
    }
}
