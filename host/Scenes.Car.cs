// The player's car in the garage: the saved car (SaveParametrs, tagged CarSave) with SaveLoadMenu on
// ManagerVinils, and the tuning, paint and underglow screens.
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public static partial class Scenes
{
    /// <summary>
    /// Builds the garage's car screens, and runs after GarageCore and ServerJobs in LoadMenu.
    /// ManagerScene is fetched by Obj, so the GarageCore and Car parts share one object.
    /// ManagerVinils is made here if it is missing, and Vinyl later finds that same object and adds
    /// ManagerVinils beside SaveLoadMenu.
    /// </summary>
    static partial void Car()
    {
        // Made first, so the car exists when the other scripts' Start looks for it.
        GameObject save = Make("SaveParametrs", null, typeof(SaveParametrs));
        save.tag = "CarSave";
        save.GetComponent<SaveParametrs>().currentCar = 1;
        Make("SaveMenuLoad", null);
        // Obj makes ManagerVinils at the root if no part has made it yet. Vinyl runs after Car and
        // gets this same object back from Obj.
        Obj("ManagerVinils").AddComponent<SaveLoadMenu>();
        Make("FindButtonStyling", null, typeof(FindButtonStyling));

        GameObject manager = Obj("ManagerScene");
        manager.AddComponent<CarFeatures>();
        manager.AddComponent<OpenDetalManager>();
        manager.AddComponent<ColorManager>();
        SettingCarTransmision transmission = manager.AddComponent<SettingCarTransmision>();
        // Eight sliders are built. Slider 0 runs from 2.5 to 6 and calls ValueTopGear. Sliders 1
        // to 7 run from 0.5 to 4 and call OneGear to SevenGear.
        transmission.sliderGear = new Slider[8];
        transmission.sliderGear[0] = CarSlider(manager, "sliderGear[0]", 2.5f, 6f, v => transmission.ValueTopGear());
        UnityAction[] gears = { transmission.OneGear, transmission.TwoGear, transmission.ThreeGear, transmission.FourGear,
            transmission.FiveGear, transmission.SixGear, transmission.SevenGear };
        for (int i = 1; i < 8; i++)
        {
            // The handler is copied into a local so that each lambda captures its own gear. The
            // loop's i is one variable for the whole loop, so a lambda that read gears[i - 1]
            // would see i = 8 after the loop and index gears[7], which is past the end of the
            // seven handlers.
            UnityAction gear = gears[i - 1];
            // For example, i = 3 makes "sliderGear[3]" and wires it to ThreeGear.
            transmission.sliderGear[i] = CarSlider(manager, "sliderGear[" + i + "]", 0.5f, 4f, v => gear());
        }

        GameObject steering = Make("SettingCar", null, typeof(SettingCar));
        SettingCar setting = steering.GetComponent<SettingCar>();
        setting.sliderRotationWheel = CarSlider(steering, "sliderRotationWheel", 10, 40, v => setting.ValueWheel());
        // Passing null leaves these sliders with no listener, because CarSlider skips AddListener
        // on null.
        setting.nitrousSlider = CarSlider(steering, "nitrousSlider", 3, 8, null);
        GameObject suspension = Make("SettingCarSuspension", null, typeof(SettingCarSuspension));
        suspension.GetComponent<SettingCarSuspension>().dampingSlider = CarSlider(suspension, "dampingSlider", 0.5f, 1.5f, null);
        suspension.GetComponent<SettingCarSuspension>().springSlider = CarSlider(suspension, "springSlider", 0.5f, 1.5f, null);

        // Each name becomes a hidden child of manager. The same name may be used under different
        // parents, as buttonGold and buttonBack are here and under suspension.
        HiddenParts(manager, "garage", "tuning", "engine", "tunEngine", "transmission", "suspension", "turbine", "tires", "nitro", "mass", "cooling",
            "buttonGold", "buttonBack", "panelTransmission", "paintWheel", "paintWing", "paintBody", "paintWindow", "backButton");
        HiddenParts(steering, "panelSettigRotationWheel", "buttonBackWheelRotation", "buttonGoldWheel", "panelSetNitrous", "buttonGoldNitrous",
            "lockedPanel", "sliderPanel", "panelOk");
        HiddenParts(suspension, "buttonGold", "panelSuspension", "buttonBack", "panelLockedDamping", "panelLockedSpring", "sliderDamping", "sliderSpring");

        // Nitrous and CoolingManager each start the rating bar of their own object after an install.
        GameObject nitrous = Make("Nitrous", null, typeof(Nitrous), typeof(CarRpLvl));
        // The count overload returns the hidden children textEngine[0] to textEngine[6] as an
        // array, and that array goes straight into the field.
        nitrous.GetComponent<Nitrous>().textEngine = HiddenParts(nitrous, "textEngine", 7);
        GameObject cooling = Make("CoolingManager", null, typeof(CoolingManager), typeof(CarRpLvl));
        cooling.GetComponent<CoolingManager>().textEngine = HiddenParts(cooling, "textEngine", 7);
        cooling.GetComponent<CoolingManager>().handle = HiddenParts(cooling, "handle", 1);
        // Both screens get the same set of hidden child names, each set under its own object.
        foreach (GameObject screen in new[] { nitrous, cooling })
        {
            HiddenParts(screen, "panelFeatures", "notMoney", "instalButton", "instalPrototype", "prototype", "inst6", "imageCar", "buttonBuy");
            HiddenParts(screen, "need", 6);
            HiddenParts(screen, "instaled", 6);
        }

        GameObject backlight = Make("ColorBacklight", null, typeof(ColorBacklight));
        ColorBacklight glow = backlight.GetComponent<ColorBacklight>();
        glow.managerScene = manager;
        // One colour picker with its saturation/value box and hue slider, hidden as the decal picker is.
        glow.picker = Shut(Make("picker", backlight.transform, typeof(HSVPicker))).GetComponent<HSVPicker>();
        glow.boxSelector = Make("color box", glow.picker.transform, typeof(HsvBoxSelector)).GetComponent<HsvBoxSelector>();
        glow.sliderSelector = Make("SliderColor", glow.picker.transform, typeof(HsvSliderPicker)).GetComponent<HsvSliderPicker>();
        HiddenParts(backlight, "instal", "buyMoney", "panelNeed", "panelOk");
    }

    /// <summary>Children that start hidden; the fields named after them take them.</summary>
    static void HiddenParts(GameObject parent, params string[] names)
    {
        foreach (string name in names)
            Hidden(name, parent.transform);
    }

    /// <summary>
    /// Builds the names field[0] to field[count - 1]. A count of 0 gives an empty array.
    /// </summary>
    static GameObject[] HiddenParts(GameObject parent, string field, int count)
    {
        GameObject[] list = new GameObject[count];
        for (int i = 0; i < count; i++)
            list[i] = Hidden(field + "[" + i + "]", parent.transform);
        return list;
    }

    /// <summary>
    /// Sets the range before the listener is added. The slider's value is passed to changed, but
    /// the gear and wheel lambdas above ignore it.
    /// </summary>
    static Slider CarSlider(GameObject parent, string name, float min, float max, UnityAction<float> changed)
    {
        Slider slider = Make(name, parent.transform, typeof(Slider)).GetComponent<Slider>();
        slider.minValue = min;
        slider.maxValue = max;
        if (changed != null)
            slider.onValueChanged.AddListener(changed);
        return slider;
    }
}
