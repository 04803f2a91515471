/*
 * Shows a car icon image inside this UI element for one of three slots, chosen by sm. The number
 * stored for that slot in PlayerPrefs picks a prefab under Resources, which is instantiated once
 * and centred on this element. DestroyIcon removes it only when the stored "CurrentSlot" matches
 * the slot. Awake stores a static instance so other code can call UpdateIconCar; with several of
 * these objects, the last one to wake gets the call.
 */
using UnityEngine;
using UnityEngine.UI;

public class PosIconCar : MonoBehaviour
{
    public int i;
    private GameObject carIcon_1;
    private GameObject carIcon_2;
    private GameObject carIcon_3;

    public static PosIconCar instance;

    public enum SliderModes
    {
        icon_1,
        icon_2,
        icon_3
    }

    public SliderModes sm;

    void Awake()
    {
        // Each Awake overwrites the shared reference, so only one object is reachable through
        // UpdateIconCar.
        instance = this;
    }
    public static void UpdateIconCar()
    {
        // Throws a NullReferenceException if no instance has run Awake yet.
        instance.IntastiateIcon();
    }
    public void IntastiateIcon()
    {
        // Only the branch matching sm runs. A stored value of 0 means the slot is empty and
        // nothing is created; for example, Icon_slot_1 = 5 loads "UI/IconCars/Image_5".
        if (sm == SliderModes.icon_1)
            if (PlayerPrefs.GetInt("Icon_slot_1") != 0)
            {
                // Repeat calls create no duplicate, and once the icon is destroyed Unity's null
                // check lets a new one be made.
                if (carIcon_1 == null)
                {
                    carIcon_1 = (GameObject)Instantiate(Resources.Load("UI/IconCars/Image_" + PlayerPrefs.GetInt("Icon_slot_1"), typeof(GameObject)));
                    carIcon_1.GetComponent<RectTransform>().SetParent(gameObject.GetComponent<RectTransform>());
                    // SetParent keeps the world position, so the local position is reset
                    // afterwards to centre the icon on this element.
                    carIcon_1.GetComponent<RectTransform>().localPosition = new Vector2(0, 0);
                    carIcon_1.name = "icon_1";
                }
            }
        if (sm == SliderModes.icon_2)
            if (PlayerPrefs.GetInt("Icon_slot_2") != 0)
            {
                if (carIcon_2 == null)
                {
                    carIcon_2 = (GameObject)Instantiate(Resources.Load("UI/IconCars/Image_" + PlayerPrefs.GetInt("Icon_slot_2"), typeof(GameObject)));
                    carIcon_2.GetComponent<RectTransform>().SetParent(gameObject.GetComponent<RectTransform>());
                    carIcon_2.GetComponent<RectTransform>().localPosition = new Vector2(0, 0);
                    carIcon_2.name = "icon_2";
                }
            }
        if (sm == SliderModes.icon_3)
            if (PlayerPrefs.GetInt("Icon_slot_3") != 0)
            {
                if (carIcon_3 == null)
                {
                    carIcon_3 = (GameObject)Instantiate(Resources.Load("UI/IconCars/Image_" + PlayerPrefs.GetInt("Icon_slot_3"), typeof(GameObject)));
                    carIcon_3.GetComponent<RectTransform>().SetParent(gameObject.GetComponent<RectTransform>());
                    carIcon_3.GetComponent<RectTransform>().localPosition = new Vector2(0, 0);
                    carIcon_3.name = "icon_3";
                }
            }
    }
    public void DestroyIcon()
    {
        // The icon is removed only when it exists and its slot number equals "CurrentSlot".
        if (sm == SliderModes.icon_1)
            if (carIcon_1 != null)
                if (PlayerPrefs.GetInt("CurrentSlot") == 1)
                    Destroy(carIcon_1);
        if (sm == SliderModes.icon_2)
            if (carIcon_2 != null)
                if (PlayerPrefs.GetInt("CurrentSlot") == 2)
                    Destroy(carIcon_2);
        if (sm == SliderModes.icon_3)
            if (carIcon_3 != null)
                if (PlayerPrefs.GetInt("CurrentSlot") == 3)
                    Destroy(carIcon_3);

    }
}
