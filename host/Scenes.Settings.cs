// The settings screen: graphics and effects, sound, language, units, controls, frame rate, recording, the
// player's name, the legal pages and the developers panel. Each control calls its handler when it moves.
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.Events;
using UnityEngine.UI;

public static partial class Scenes
{
    static partial void Settings()
    {
        Transform canvas = Obj("Canvas").transform;
        GameObject screen = Make("CanvasSetting", canvas, typeof(SettingGame), typeof(Animator), typeof(SettingPanelAnim));
        screen.GetComponent<SettingPanelAnim>().settings = true;
        SettingGame s = screen.GetComponent<SettingGame>();
        s.canvas = screen;
        s.panelDeveloper = canvas.Find("PanelDeveloper").gameObject;
        s.panelQualitys = Shut(Make("panelQualitys", screen.transform));
        s.panelControl = Shut(Make("panelControl", screen.transform));
        s.mixerMusic = Resources.Load<AudioMixer>("Audio/Music");
        s.mixerEffectCars = Resources.Load<AudioMixer>("Audio/EffectCars");

        Dropdown Drop(string name, UnityAction handler)
        {
            Dropdown d = Make(name, screen.transform, typeof(Dropdown)).GetComponent<Dropdown>();
            if (handler != null)
                d.onValueChanged.AddListener(v => handler());
            return d;
        }
        Toggle Switch(string name, UnityAction handler)
        {
            Toggle t = Make(name, screen.transform, typeof(Toggle)).GetComponent<Toggle>();
            t.onValueChanged.AddListener(v => handler());
            return t;
        }
        Slider Range(string name, float min, float max, UnityAction handler)
        {
            Slider slider = Make(name, screen.transform, typeof(Slider)).GetComponent<Slider>();
            slider.minValue = min;
            slider.maxValue = max;
            slider.onValueChanged.AddListener(v => handler());
            return slider;
        }

        // The units are applied by their own button (UnitSystemButt), which needs the transmission screen opened once.
        s.unit = Drop("unit", null);
        s.qualityGraphics = Drop("qualityGraphics", s.QualityButton);
        s.dropLang = Drop("dropLang", s.SetLang);
        s.effectCar = Switch("effectCar", s.EffectLightAuto);
        s.headligts = Switch("headligts", s.Headlight);
        s.blur = Switch("blur", s.Blur);
        s.shadow = Switch("shadow", s.Shadows);
        s.effectCity = Switch("effectCity", s.EffectLightCity);
        s.anisotropic = Switch("anisotropic", s.Anisotropic);
        s.smoke = Switch("smoke", s.Smoke);
        s.tires = Switch("tires", s.Tires);
        s.sound = Switch("sound", s.SoundTrue);
        s.record = Switch("record", s.RecordVideo);
        s.fps = Switch("fps", s.FrameRate);
        // The camera's far plane in metres; the two volumes in the mixers' decibels.
        s.cameraFar = Range("cameraFar", 100, 1000, s.CameraRangeView);
        s.musicVolume = Range("musicVolume", -80, 0, s.Music);
        s.effectVolume = Range("effectVolume", -80, 0, s.EffctCars);
        s.namePlayer = Make("namePlayer", screen.transform, typeof(InputField)).GetComponent<InputField>();
        s.namePlayer.onEndEdit.AddListener(v => s.ChangeName());
    }
}
