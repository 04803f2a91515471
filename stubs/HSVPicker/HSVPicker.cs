// Stand-in for the HSV colour-picker asset (with the game's changes): the picker's colour is computed
// from the hue slider (pointner) and the saturation/value box (cursorX, cursorY) among its children.
using System.Collections;
using System.Linq;
using UnityEngine;

public class HSVPicker : MonoBehaviour
{
    // A hidden picker keeps its colour, so its widgets are read while hidden too.
    HsvBoxSelector Box { get { return GetComponentsInChildren<HsvBoxSelector>(true).FirstOrDefault(); } }

    HsvSliderPicker Slider { get { return GetComponentsInChildren<HsvSliderPicker>(true).FirstOrDefault(); } }

    public float cursorX { get { return Box != null ? Box.cursorX : 0; } }

    public float cursorY { get { return Box != null ? Box.cursorY : 0; } }

    public float pointerPos { get { return Slider != null ? Slider.pointner : 0; } }

    public Color currentColor { get { return FromHsv(pointerPos, cursorX, cursorY); } }

    static Color FromHsv(float h, float s, float v)
    {
        h = (h - (float)System.Math.Floor(h)) * 6;
        int sector = (int)h % 6;
        float f = h - (int)h, p = v * (1 - s), q = v * (1 - s * f), t = v * (1 - s * (1 - f));
        switch (sector)
        {
            case 0: return new Color(v, t, p, 1);
            case 1: return new Color(q, v, p, 1);
            case 2: return new Color(p, v, t, 1);
            case 3: return new Color(p, q, v, 1);
            case 4: return new Color(t, p, v, 1);
            default: return new Color(v, p, q, 1);
        }
    }
}

/// <summary>The saturation (cursorX) and value (cursorY) box; updateCursor is true while a finger drags it.</summary>
public class HsvBoxSelector : MonoBehaviour
{
    public static bool updateCursor;
    public float cursorX;
    public float cursorY;

    /// <summary>Shows the cursor where it was set once the panel has laid out (one frame).</summary>
    public IEnumerator ColorStart()
    {
        yield return null;
        updateCursor = false;
    }
}

/// <summary>The hue slider; pointner is the hue from 0 to 1.</summary>
public class HsvSliderPicker : MonoBehaviour
{
    public float pointner;

    public IEnumerator ColorStart()
    {
        yield return null;
    }
}
