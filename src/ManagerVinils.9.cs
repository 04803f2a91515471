/*
 * Spawns one spot sticker and its UI button for each numbered choice from Spot_5 through Spot_12,
 * loading both prefabs from Resources and instantiating them. Each method first advances the
 * shared currentVinil counter and then reads ButtonVilnilManager.instanceVinil to pick a side: 0
 * is left, 1 is right and 2 is roof. The side decides the spawn transform, the panel transform for
 * the button, whether the roof sticker prefab is used, and which scroll view gets UpdateLenght.
 * One number is written into the sticker's VinilsPosition, the button's ButtonSelect, the
 * sticker's name, currentButton and the "idButtonVinil" PlayerPrefs key, which ties the sticker
 * and button together. UpdateButton runs afterwards, once currentButton already holds that number.
 */
using UnityEngine;

public partial class ManagerVinils : MonoBehaviour
{
    /// <summary>
    /// Worked case: with currentVinil at 4 and instanceVinil at 1, the counter becomes 5. The
    /// sticker appears at rightPosition named "spot 5", with vinilNumber 5 and startPos 1. The
    /// button gets currentNumber 5 and parentNumber 2, scrollRight is refreshed, and currentButton
    /// and "idButtonVinil" both become 5.
    /// </summary>
    public void Spot_5()
    {
        // Every spawn method here sets this flag to true, and none of them ever sets it back to
        // false.
        deleteAllVinil = true;
        // The counter is incremented before any use, so the new sticker and button both get one
        // more than the value the counter held on entry.
        currentVinil++;
        GameObject sticker;
        GameObject button;
        // The three checks are exclusive by value. If instanceVinil is not 0, 1 or 2, nothing is
        // spawned, but the counter has already advanced and the lines after the branches still
        // run, so currentButton and the saved id take a number that has no sticker.
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            // Resources.Load returns null when no asset exists at this path under a Resources
            // folder, and Instantiate then throws. The path is relative and has no file extension.
            sticker = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Spot_5", typeof(GameObject)) as GameObject, leftPosition.position, leftPosition.rotation);
            // This Instantiate overload gives the button the left panel transform's world position
            // and rotation but no parent, so this call does not make it a child of the panel.
            button = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_5", typeof(GameObject)) as GameObject, transformLeftPanel.position, transformLeftPanel.rotation);
            // GetComponent runs again on each line. If the prefab has no VinilsPosition, it
            // returns null and the assignment throws NullReferenceException.
            sticker.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            // startPos stores the side index, which in this branch equals instanceVinil.
            sticker.GetComponent<VinilsPosition>().startPos = 0;
            button.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            // parentNumber is the side index plus one in every branch: 1 for left, 2 for right and
            // 3 for top.
            button.GetComponent<ButtonSelect>().parentNumber = 1;
            // The scroll view is refreshed only after the new button has been instantiated, so the
            // refresh runs with that button already in the scene.
            scrollLeft.UpdateLenght();
            // The name is set last and reuses the counter, so with currentVinil at 5 the sticker
            // is called "spot 5", matching its vinilNumber.
            sticker.name = "spot " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            sticker = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Spot_5", typeof(GameObject)) as GameObject, rightPosition.position, rightPosition.rotation);
            button = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_5", typeof(GameObject)) as GameObject, transformRightPanel.position, transformRightPanel.rotation);
            sticker.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            sticker.GetComponent<VinilsPosition>().startPos = 1;
            button.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            button.GetComponent<ButtonSelect>().parentNumber = 2;
            scrollRight.UpdateLenght();
            sticker.name = "spot " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 2)
        {
            sticker = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Roof/Spot_roof_5", typeof(GameObject)) as GameObject, floorPosition.position, floorPosition.rotation);
            button = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_5", typeof(GameObject)) as GameObject, transformTopPanel.position, transformTopPanel.rotation);
            sticker.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            sticker.GetComponent<VinilsPosition>().startPos = 2;
            button.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            button.GetComponent<ButtonSelect>().parentNumber = 3;
            scrollTop.UpdateLenght();
            sticker.name = "spot " + currentVinil;
        }
        // currentButton is set before UpdateButton so that the call sees the number of the sticker
        // just spawned.
        currentButton = currentVinil;
        UpdateButton();
        // SetInt stores the value in the preferences store, and it is written to disk on
        // PlayerPrefs.Save or on application quit. Each spawn overwrites the key, so it keeps only
        // the latest number.
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
    }

    /// <summary>
    /// Follows the same steps as Spot_5 but uses the _6 assets. The sticker comes from spot/Spot_6,
    /// or spot/Roof/Spot_roof_6 on the roof, and the button from UiButton/spot/spot_6, so renaming
    /// or moving an asset means editing each of these strings.
    /// </summary>
    public void Spot_6()
    {
        deleteAllVinil = true;
        currentVinil++;
        GameObject sticker;
        GameObject button;
        // instanceVinil is read through the type name, so every ManagerVinils sees the same side
        // value, and it is read again at each of the three checks.
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            sticker = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Spot_6", typeof(GameObject)) as GameObject, leftPosition.position, leftPosition.rotation);
            button = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_6", typeof(GameObject)) as GameObject, transformLeftPanel.position, transformLeftPanel.rotation);
            sticker.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            sticker.GetComponent<VinilsPosition>().startPos = 0;
            button.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            button.GetComponent<ButtonSelect>().parentNumber = 1;
            scrollLeft.UpdateLenght();
            sticker.name = "spot " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            // The right side loads the same Spot_6 sticker prefab as the left and differs only in
            // transform, startPos, parentNumber and scroll view.
            sticker = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Spot_6", typeof(GameObject)) as GameObject, rightPosition.position, rightPosition.rotation);
            button = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_6", typeof(GameObject)) as GameObject, transformRightPanel.position, transformRightPanel.rotation);
            sticker.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            sticker.GetComponent<VinilsPosition>().startPos = 1;
            button.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            button.GetComponent<ButtonSelect>().parentNumber = 2;
            scrollRight.UpdateLenght();
            sticker.name = "spot " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 2)
        {
            // Side index 2 pairs floorPosition for the sticker with transformTopPanel and
            // scrollTop for the button, and it is the only branch that loads the roof sticker
            // prefab.
            sticker = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Roof/Spot_roof_6", typeof(GameObject)) as GameObject, floorPosition.position, floorPosition.rotation);
            button = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_6", typeof(GameObject)) as GameObject, transformTopPanel.position, transformTopPanel.rotation);
            sticker.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            sticker.GetComponent<VinilsPosition>().startPos = 2;
            button.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            button.GetComponent<ButtonSelect>().parentNumber = 3;
            scrollTop.UpdateLenght();
            sticker.name = "spot " + currentVinil;
        }
        currentButton = currentVinil;
        UpdateButton();
        // Whichever branch ran, the key ends up holding the same value as currentButton.
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
    }

    /// <summary>
    /// Only the _7 suffix in the three prefab paths differs from the neighbouring methods. Any
    /// change to the spawn steps therefore has to be repeated in every branch of every SpotN
    /// method.
    /// </summary>
    public void Spot_7()
    {
        deleteAllVinil = true;
        currentVinil++;
        GameObject sticker;
        GameObject button;
        // The branches are separate if statements rather than else-if. This gives the same result,
        // because instanceVinil is not changed between the checks.
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            sticker = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Spot_7", typeof(GameObject)) as GameObject, leftPosition.position, leftPosition.rotation);
            button = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_7", typeof(GameObject)) as GameObject, transformLeftPanel.position, transformLeftPanel.rotation);
            sticker.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            sticker.GetComponent<VinilsPosition>().startPos = 0;
            button.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            button.GetComponent<ButtonSelect>().parentNumber = 1;
            scrollLeft.UpdateLenght();
            // The name prefix is "spot " for every SpotN method, so the name shows the counter
            // value rather than the design.
            sticker.name = "spot " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            sticker = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Spot_7", typeof(GameObject)) as GameObject, rightPosition.position, rightPosition.rotation);
            button = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_7", typeof(GameObject)) as GameObject, transformRightPanel.position, transformRightPanel.rotation);
            sticker.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            sticker.GetComponent<VinilsPosition>().startPos = 1;
            button.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            button.GetComponent<ButtonSelect>().parentNumber = 2;
            scrollRight.UpdateLenght();
            sticker.name = "spot " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 2)
        {
            sticker = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Roof/Spot_roof_7", typeof(GameObject)) as GameObject, floorPosition.position, floorPosition.rotation);
            button = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_7", typeof(GameObject)) as GameObject, transformTopPanel.position, transformTopPanel.rotation);
            sticker.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            sticker.GetComponent<VinilsPosition>().startPos = 2;
            button.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            button.GetComponent<ButtonSelect>().parentNumber = 3;
            scrollTop.UpdateLenght();
            sticker.name = "spot " + currentVinil;
        }
        currentButton = currentVinil;
        UpdateButton();
        // Saved after UpdateButton, so the stored id matches the selection that call just worked
        // with.
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
    }

    /// <summary>
    /// Worked roof case: with currentVinil at 7 and instanceVinil at 2, the counter becomes 8.
    /// Spot_roof_8 is spawned at floorPosition with startPos 2 and named "spot 8", and the button
    /// is placed at transformTopPanel with currentNumber 8 and parentNumber 3. scrollTop is
    /// refreshed and both currentButton and "idButtonVinil" become 8.
    /// </summary>
    public void Spot_8()
    {
        deleteAllVinil = true;
        currentVinil++;
        GameObject sticker;
        GameObject button;
        // Both prefabs are loaded through Resources.Load on every call; this method keeps no
        // cached reference.
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            sticker = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Spot_8", typeof(GameObject)) as GameObject, leftPosition.position, leftPosition.rotation);
            button = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_8", typeof(GameObject)) as GameObject, transformLeftPanel.position, transformLeftPanel.rotation);
            sticker.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            sticker.GetComponent<VinilsPosition>().startPos = 0;
            button.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            button.GetComponent<ButtonSelect>().parentNumber = 1;
            scrollLeft.UpdateLenght();
            sticker.name = "spot " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            sticker = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Spot_8", typeof(GameObject)) as GameObject, rightPosition.position, rightPosition.rotation);
            button = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_8", typeof(GameObject)) as GameObject, transformRightPanel.position, transformRightPanel.rotation);
            sticker.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            sticker.GetComponent<VinilsPosition>().startPos = 1;
            button.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            button.GetComponent<ButtonSelect>().parentNumber = 2;
            scrollRight.UpdateLenght();
            sticker.name = "spot " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 2)
        {
            // This path goes one folder deeper than the side paths (spot/Roof), and the file name
            // also carries the roof prefix.
            sticker = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Roof/Spot_roof_8", typeof(GameObject)) as GameObject, floorPosition.position, floorPosition.rotation);
            button = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_8", typeof(GameObject)) as GameObject, transformTopPanel.position, transformTopPanel.rotation);
            sticker.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            sticker.GetComponent<VinilsPosition>().startPos = 2;
            button.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            button.GetComponent<ButtonSelect>().parentNumber = 3;
            scrollTop.UpdateLenght();
            sticker.name = "spot " + currentVinil;
        }
        currentButton = currentVinil;
        UpdateButton();
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
    }

    /// <summary>
    /// Same spawn sequence for the _9 assets. The sticker and button are always created together,
    /// so each sticker has exactly one button carrying its number.
    /// </summary>
    public void Spot_9()
    {
        deleteAllVinil = true;
        currentVinil++;
        GameObject sticker;
        GameObject button;
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            sticker = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Spot_9", typeof(GameObject)) as GameObject, leftPosition.position, leftPosition.rotation);
            button = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_9", typeof(GameObject)) as GameObject, transformLeftPanel.position, transformLeftPanel.rotation);
            // vinilNumber on the sticker and currentNumber on the button get the same value, which
            // is the link between the two objects.
            sticker.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            sticker.GetComponent<VinilsPosition>().startPos = 0;
            button.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            button.GetComponent<ButtonSelect>().parentNumber = 1;
            scrollLeft.UpdateLenght();
            sticker.name = "spot " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            sticker = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Spot_9", typeof(GameObject)) as GameObject, rightPosition.position, rightPosition.rotation);
            button = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_9", typeof(GameObject)) as GameObject, transformRightPanel.position, transformRightPanel.rotation);
            sticker.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            sticker.GetComponent<VinilsPosition>().startPos = 1;
            button.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            button.GetComponent<ButtonSelect>().parentNumber = 2;
            scrollRight.UpdateLenght();
            sticker.name = "spot " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 2)
        {
            sticker = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Roof/Spot_roof_9", typeof(GameObject)) as GameObject, floorPosition.position, floorPosition.rotation);
            button = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_9", typeof(GameObject)) as GameObject, transformTopPanel.position, transformTopPanel.rotation);
            sticker.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            sticker.GetComponent<VinilsPosition>().startPos = 2;
            button.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            button.GetComponent<ButtonSelect>().parentNumber = 3;
            scrollTop.UpdateLenght();
            sticker.name = "spot " + currentVinil;
        }
        currentButton = currentVinil;
        UpdateButton();
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
    }

    /// <summary>
    /// The 10 in these paths only chooses the design. The number in the name and components comes
    /// from currentVinil, so a sticker made from Spot_10 can be called, for example, "spot 3" if
    /// the counter was at 2 before the call.
    /// </summary>
    public void Spot_10()
    {
        deleteAllVinil = true;
        currentVinil++;
        GameObject sticker;
        GameObject button;
        // Left side, index 0: leftPosition for the sticker, transformLeftPanel and scrollLeft for
        // the button, and parentNumber 1.
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            sticker = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Spot_10", typeof(GameObject)) as GameObject, leftPosition.position, leftPosition.rotation);
            button = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_10", typeof(GameObject)) as GameObject, transformLeftPanel.position, transformLeftPanel.rotation);
            sticker.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            sticker.GetComponent<VinilsPosition>().startPos = 0;
            button.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            button.GetComponent<ButtonSelect>().parentNumber = 1;
            scrollLeft.UpdateLenght();
            sticker.name = "spot " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            sticker = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Spot_10", typeof(GameObject)) as GameObject, rightPosition.position, rightPosition.rotation);
            button = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_10", typeof(GameObject)) as GameObject, transformRightPanel.position, transformRightPanel.rotation);
            sticker.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            sticker.GetComponent<VinilsPosition>().startPos = 1;
            button.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            button.GetComponent<ButtonSelect>().parentNumber = 2;
            scrollRight.UpdateLenght();
            sticker.name = "spot " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 2)
        {
            sticker = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Roof/Spot_roof_10", typeof(GameObject)) as GameObject, floorPosition.position, floorPosition.rotation);
            button = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_10", typeof(GameObject)) as GameObject, transformTopPanel.position, transformTopPanel.rotation);
            sticker.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            sticker.GetComponent<VinilsPosition>().startPos = 2;
            button.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            button.GetComponent<ButtonSelect>().parentNumber = 3;
            scrollTop.UpdateLenght();
            sticker.name = "spot " + currentVinil;
        }
        currentButton = currentVinil;
        UpdateButton();
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
    }

    /// <summary>
    /// Spawns the _11 design on the chosen side, using the same counter, naming and saving steps as
    /// the other SpotN methods.
    /// </summary>
    public void Spot_11()
    {
        deleteAllVinil = true;
        currentVinil++;
        GameObject sticker;
        GameObject button;
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            sticker = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Spot_11", typeof(GameObject)) as GameObject, leftPosition.position, leftPosition.rotation);
            button = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_11", typeof(GameObject)) as GameObject, transformLeftPanel.position, transformLeftPanel.rotation);
            sticker.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            sticker.GetComponent<VinilsPosition>().startPos = 0;
            // The button takes the same number that was just written to the sticker's vinilNumber,
            // so both refer to one sticker.
            button.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            button.GetComponent<ButtonSelect>().parentNumber = 1;
            scrollLeft.UpdateLenght();
            sticker.name = "spot " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            sticker = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Spot_11", typeof(GameObject)) as GameObject, rightPosition.position, rightPosition.rotation);
            button = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_11", typeof(GameObject)) as GameObject, transformRightPanel.position, transformRightPanel.rotation);
            sticker.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            sticker.GetComponent<VinilsPosition>().startPos = 1;
            button.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            button.GetComponent<ButtonSelect>().parentNumber = 2;
            scrollRight.UpdateLenght();
            sticker.name = "spot " + currentVinil;
        }
        // The roof branch is the third check. A value of 2 skips the first two branches, and only
        // one sticker is created per call.
        if (ButtonVilnilManager.instanceVinil == 2)
        {
            sticker = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Roof/Spot_roof_11", typeof(GameObject)) as GameObject, floorPosition.position, floorPosition.rotation);
            button = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_11", typeof(GameObject)) as GameObject, transformTopPanel.position, transformTopPanel.rotation);
            sticker.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            sticker.GetComponent<VinilsPosition>().startPos = 2;
            button.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            button.GetComponent<ButtonSelect>().parentNumber = 3;
            scrollTop.UpdateLenght();
            sticker.name = "spot " + currentVinil;
        }
        currentButton = currentVinil;
        UpdateButton();
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
    }

    /// <summary>
    /// Handles the _12 design, the highest number among these spot methods. As in each of them, a
    /// successful call leaves currentVinil, currentButton and "idButtonVinil" all holding the same
    /// value.
    /// </summary>
    public void Spot_12()
    {
        deleteAllVinil = true;
        currentVinil++;
        GameObject sticker;
        GameObject button;
        // Only one of the three branches can match, so each call creates at most one sticker and
        // one button.
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            sticker = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Spot_12", typeof(GameObject)) as GameObject, leftPosition.position, leftPosition.rotation);
            button = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_12", typeof(GameObject)) as GameObject, transformLeftPanel.position, transformLeftPanel.rotation);
            sticker.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            sticker.GetComponent<VinilsPosition>().startPos = 0;
            button.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            button.GetComponent<ButtonSelect>().parentNumber = 1;
            scrollLeft.UpdateLenght();
            sticker.name = "spot " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            sticker = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Spot_12", typeof(GameObject)) as GameObject, rightPosition.position, rightPosition.rotation);
            button = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_12", typeof(GameObject)) as GameObject, transformRightPanel.position, transformRightPanel.rotation);
            sticker.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            sticker.GetComponent<VinilsPosition>().startPos = 1;
            button.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            button.GetComponent<ButtonSelect>().parentNumber = 2;
            scrollRight.UpdateLenght();
            sticker.name = "spot " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 2)
        {
            // The roof sticker prefab must exist under spot/Roof with this exact name, or
            // Instantiate fails before any component is set.
            sticker = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Roof/Spot_roof_12", typeof(GameObject)) as GameObject, floorPosition.position, floorPosition.rotation);
            button = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_12", typeof(GameObject)) as GameObject, transformTopPanel.position, transformTopPanel.rotation);
            sticker.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            sticker.GetComponent<VinilsPosition>().startPos = 2;
            button.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            button.GetComponent<ButtonSelect>().parentNumber = 3;
            scrollTop.UpdateLenght();
            sticker.name = "spot " + currentVinil;
        }
        // Setting the selection here applies to whichever side was spawned, because the value does
        // not depend on the branch.
        currentButton = currentVinil;
        UpdateButton();
        // Overwrites the value saved by any earlier SpotN call.
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
    }

}
