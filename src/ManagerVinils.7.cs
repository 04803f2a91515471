/*
 * Eight public methods, Skull_3 through Skull_10, each spawn one skull decal variant and a
 * matching UI button, and they differ only in the numeric suffix of the prefab paths they load.
 * Each call first raises the shared currentVinil counter. It then reads the static
 * ButtonVilnilManager.instanceVinil to pick a side: 0 uses leftPosition and the left panel, 1 uses
 * the right pair, and 2 loads a separate roof prefab at floorPosition with the button at the top
 * panel. The new counter value is written into both spawned objects and into the decal's name,
 * copied to currentButton, followed by UpdateButton(), and stored under the PlayerPrefs key
 * idButtonVinil.
 */
using UnityEngine;

public partial class ManagerVinils : MonoBehaviour
{
    /// <summary>
    /// Spawns skull variant 3 on whichever side instanceVinil selects. Repeated calls create
    /// separate decals, each with a higher number, because nothing here removes or reuses an
    /// earlier one.
    /// </summary>
    public void Skull_3()
    {
        // This is set before the counter moves or any side is checked, so it is true after every
        // call, even one where instanceVinil matches no branch.
        deleteAllVinil = true;

        // The counter is incremented before anything is spawned, so the decal and its button get
        // the post-increment value. For example, if currentVinil was 4, both receive 5 and the
        // decal is named "skull 5".
        currentVinil += 1;

        // These are left unassigned here. The compiler accepts this because each variable is only
        // read inside the branch that assigns it.
        GameObject vinil;
        GameObject vinilUiButton;


        // The three side checks are separate ifs. For any value other than 0, 1 or 2, no object is
        // spawned, but the counter still advances and currentButton and PlayerPrefs still take the
        // new number, so that number gets no decal.
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            // Resources.Load returns null when no asset exists at the path, and Instantiate then
            // throws. In that case the call aborts after currentVinil has already been raised.
            // This three-argument Instantiate places the copy at the scene root, not under
            // leftPosition.
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Skull_3", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
            // The button is only positioned at the left panel's transform, not parented to it. The
            // same skull_3 button prefab is used on all three sides.
            vinilUiButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_3", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;

            // GetComponent returns null if the prefab lacks VinilsPosition, and the assignment
            // then throws. Every decal prefab must carry VinilsPosition, and every button prefab
            // must carry ButtonSelect.
            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            // startPos equals instanceVinil in all three branches (0, 1, 2), while parentNumber is
            // one higher (1, 2, 3). Code that compares the two must allow for that offset.
            vinil.GetComponent<VinilsPosition>().startPos = 0;
            vinilUiButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilUiButton.GetComponent<ButtonSelect>().parentNumber = 1;

            // This runs only after the new button exists and already carries its number.
            scrollLeft.UpdateLenght();

            // The name uses the running counter, not the variant number. For example, a Skull_3
            // decal spawned as the twelfth vinil is named "skull 12".
            vinil.name = "skull " + currentVinil;

        }
        // Same steps as the left branch, but with the right-hand anchors, startPos 1, parentNumber
        // 2 and scrollRight.
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Skull_3", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
            vinilUiButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_3", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 1;
            vinilUiButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilUiButton.GetComponent<ButtonSelect>().parentNumber = 2;

            scrollRight.UpdateLenght();
            vinil.name = "skull " + currentVinil;
        }

        if (ButtonVilnilManager.instanceVinil == 2)
        {
            // This is the only branch that loads a different decal prefab: it comes from the Roof
            // subfolder and is placed at floorPosition. The button still uses the shared skull_3
            // prefab and goes to the top panel.
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Roof/Skull_roof_3", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
            vinilUiButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_3", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 2;
            vinilUiButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilUiButton.GetComponent<ButtonSelect>().parentNumber = 3;

            // The top branch refreshes scrollTop, not a floor-named scroll, matching the top panel
            // where its button was placed.
            scrollTop.UpdateLenght();
            vinil.name = "skull " + currentVinil;
        }

        // currentButton is assigned before UpdateButton() is called, so that call runs with the
        // new number already in place.
        currentButton = currentVinil;
        UpdateButton();
        // PlayerPrefs.SetInt only updates the value in memory. Unity writes it to disk on
        // PlayerPrefs.Save or a normal application quit, so a crash before then loses it.
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
    }
    /// <summary>
    /// Variant 4 matches Skull_3 except for the "_4" suffix in its three paths. Any change to the
    /// spawning steps has to be repeated in each variant method.
    /// </summary>
    public void Skull_4()
    {
        deleteAllVinil = true;

        // Two quick calls, such as Skull_4 then Skull_3, get consecutive numbers like 6 and 7. The
        // number records spawn order, not which variant was chosen.
        currentVinil += 1;

        GameObject vinil;
        GameObject vinilUiButton;


        if (ButtonVilnilManager.instanceVinil == 0)
        {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Skull_4", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
            // The button prefab path uses a lowercase "skull" folder and file name, while the
            // decal path above uses "Skull_4". Asset names must match these strings as written.
            vinilUiButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_4", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 0;
            vinilUiButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilUiButton.GetComponent<ButtonSelect>().parentNumber = 1;

            // This runs only in the left branch, so only the left scroll is told about the new
            // button; the other two scrolls are not touched on this call.
            scrollLeft.UpdateLenght();

            vinil.name = "skull " + currentVinil;

        }
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Skull_4", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
            vinilUiButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_4", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 1;
            vinilUiButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilUiButton.GetComponent<ButtonSelect>().parentNumber = 2;

            scrollRight.UpdateLenght();
            vinil.name = "skull " + currentVinil;
        }

        if (ButtonVilnilManager.instanceVinil == 2)
        {
            // Roof decals use the "Skull_roof_N" naming in a subfolder of the skull prefabs.
            // Renaming either the folder or the file breaks only the instanceVinil 2 case.
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Roof/Skull_roof_4", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
            vinilUiButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_4", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 2;
            vinilUiButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilUiButton.GetComponent<ButtonSelect>().parentNumber = 3;

            scrollTop.UpdateLenght();
            vinil.name = "skull " + currentVinil;
        }

        currentButton = currentVinil;
        UpdateButton();
        // The key holds only the most recent number, so each call overwrites the value stored by
        // the previous one.
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
    }
    /// <summary>
    /// Variant 5, same flow as the other variants.
    /// </summary>
    public void Skull_5()
    {
        deleteAllVinil = true;

        // Worked trace: with currentVinil at 7 and instanceVinil at 2, this call spawns
        // Skull_roof_5 at floorPosition, names it "skull 8", gives its button currentNumber 8 and
        // parentNumber 3, calls scrollTop.UpdateLenght, and stores 8 under idButtonVinil.
        currentVinil += 1;

        GameObject vinil;
        GameObject vinilUiButton;


        if (ButtonVilnilManager.instanceVinil == 0)
        {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Skull_5", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
            vinilUiButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_5", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 0;
            // The button gets the same number as the decal spawned just above. That shared value
            // is what pairs them in this code.
            vinilUiButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilUiButton.GetComponent<ButtonSelect>().parentNumber = 1;

            scrollLeft.UpdateLenght();

            vinil.name = "skull " + currentVinil;

        }
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Skull_5", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
            vinilUiButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_5", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 1;
            vinilUiButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilUiButton.GetComponent<ButtonSelect>().parentNumber = 2;

            scrollRight.UpdateLenght();
            vinil.name = "skull " + currentVinil;
        }

        if (ButtonVilnilManager.instanceVinil == 2)
        {
            // The decal takes floorPosition's world position and rotation at the moment of the
            // call. Moving that anchor later does not move decals already spawned.
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Roof/Skull_roof_5", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
            vinilUiButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_5", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 2;
            vinilUiButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilUiButton.GetComponent<ButtonSelect>().parentNumber = 3;

            scrollTop.UpdateLenght();
            vinil.name = "skull " + currentVinil;
        }

        // These closing steps sit outside all three branches, so they run regardless of which
        // side, if any, was used.
        currentButton = currentVinil;
        UpdateButton();
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
    }
    /// <summary>
    /// Variant 6, same flow as the other variants, using the "_6" prefabs.
    /// </summary>
    public void Skull_6()
    {
        deleteAllVinil = true;

        currentVinil += 1;

        GameObject vinil;
        GameObject vinilUiButton;


        if (ButtonVilnilManager.instanceVinil == 0)
        {
            // Both the position and the rotation come from leftPosition. A decal placed here faces
            // however that anchor is rotated in the scene.
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Skull_6", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
            vinilUiButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_6", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 0;
            vinilUiButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            // parentNumber 1 marks a left-side button. The right and top branches use 2 and 3.
            vinilUiButton.GetComponent<ButtonSelect>().parentNumber = 1;

            scrollLeft.UpdateLenght();

            vinil.name = "skull " + currentVinil;

        }
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Skull_6", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
            vinilUiButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_6", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 1;
            vinilUiButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilUiButton.GetComponent<ButtonSelect>().parentNumber = 2;

            scrollRight.UpdateLenght();
            vinil.name = "skull " + currentVinil;
        }

        if (ButtonVilnilManager.instanceVinil == 2)
        {
            // As in every variant, only this decal path differs between branches by folder; the
            // button path is identical across all three sides.
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Roof/Skull_roof_6", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
            vinilUiButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_6", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 2;
            vinilUiButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilUiButton.GetComponent<ButtonSelect>().parentNumber = 3;

            scrollTop.UpdateLenght();
            vinil.name = "skull " + currentVinil;
        }

        currentButton = currentVinil;
        UpdateButton();
        // The stored value is always the same number just given to currentButton.
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
    }
    /// <summary>
    /// Variant 7, same flow as the other variants, using the "_7" prefabs.
    /// </summary>
    public void Skull_7()
    {
        deleteAllVinil = true;

        // Nothing in these methods lowers the counter, so each spawn here gets a number above any
        // earlier spawn's.
        currentVinil += 1;

        GameObject vinil;
        GameObject vinilUiButton;


        if (ButtonVilnilManager.instanceVinil == 0)
        {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Skull_7", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
            vinilUiButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_7", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            // Set right after the number so both fields are filled before the scroll refresh and
            // the rename that follow.
            vinil.GetComponent<VinilsPosition>().startPos = 0;
            vinilUiButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilUiButton.GetComponent<ButtonSelect>().parentNumber = 1;

            scrollLeft.UpdateLenght();

            vinil.name = "skull " + currentVinil;

        }
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Skull_7", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
            vinilUiButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_7", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 1;
            vinilUiButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            // The right side uses parentNumber 2, even though its startPos is 1.
            vinilUiButton.GetComponent<ButtonSelect>().parentNumber = 2;

            scrollRight.UpdateLenght();
            vinil.name = "skull " + currentVinil;
        }

        if (ButtonVilnilManager.instanceVinil == 2)
        {
            // If instanceVinil is 2, only this branch runs, provided nothing during the earlier
            // checks changes the static value mid-call.
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Roof/Skull_roof_7", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
            vinilUiButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_7", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 2;
            vinilUiButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilUiButton.GetComponent<ButtonSelect>().parentNumber = 3;

            scrollTop.UpdateLenght();
            vinil.name = "skull " + currentVinil;
        }

        currentButton = currentVinil;
        UpdateButton();
        // This is written on every call, even when no branch spawned anything.
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
    }
    /// <summary>
    /// Variant 8, same flow as the other variants, using the "_8" prefabs.
    /// </summary>
    public void Skull_8()
    {
        deleteAllVinil = true;

        currentVinil += 1;

        GameObject vinil;
        GameObject vinilUiButton;


        if (ButtonVilnilManager.instanceVinil == 0)
        {
            // Resources.Load paths are relative to a Resources folder and omit the file extension.
            // The prefab must sit at that relative location for the call to succeed.
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Skull_8", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
            vinilUiButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_8", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 0;
            vinilUiButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilUiButton.GetComponent<ButtonSelect>().parentNumber = 1;

            scrollLeft.UpdateLenght();

            // Naming happens after the components are set, so the name never reflects a stale
            // number.
            vinil.name = "skull " + currentVinil;

        }
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Skull_8", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
            vinilUiButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_8", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 1;
            vinilUiButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilUiButton.GetComponent<ButtonSelect>().parentNumber = 2;

            scrollRight.UpdateLenght();
            vinil.name = "skull " + currentVinil;
        }

        if (ButtonVilnilManager.instanceVinil == 2)
        {
            // A missing roof asset fails only when instanceVinil is 2. The left and right cases
            // can work while the floor case throws.
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Roof/Skull_roof_8", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
            vinilUiButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_8", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 2;
            vinilUiButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilUiButton.GetComponent<ButtonSelect>().parentNumber = 3;

            scrollTop.UpdateLenght();
            vinil.name = "skull " + currentVinil;
        }

        currentButton = currentVinil;
        UpdateButton();
        // After this, idButtonVinil holds the number of the decal this method just spawned.
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
    }
    /// <summary>
    /// Variant 9, same flow as the other variants, using the "_9" prefabs.
    /// </summary>
    public void Skull_9()
    {
        deleteAllVinil = true;

        currentVinil += 1;

        GameObject vinil;
        GameObject vinilUiButton;


        if (ButtonVilnilManager.instanceVinil == 0)
        {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Skull_9", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
            vinilUiButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_9", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 0;
            vinilUiButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            // Left-side numbering for the button: parentNumber 1 alongside decal startPos 0.
            vinilUiButton.GetComponent<ButtonSelect>().parentNumber = 1;

            scrollLeft.UpdateLenght();

            vinil.name = "skull " + currentVinil;

        }
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Skull_9", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
            vinilUiButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_9", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 1;
            vinilUiButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilUiButton.GetComponent<ButtonSelect>().parentNumber = 2;

            // The right branch refreshes scrollRight, matching the transformRightPanel anchor used
            // for its button.
            scrollRight.UpdateLenght();
            vinil.name = "skull " + currentVinil;
        }

        if (ButtonVilnilManager.instanceVinil == 2)
        {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Roof/Skull_roof_9", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
            vinilUiButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_9", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 2;
            vinilUiButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            // parentNumber 3 pairs with startPos 2 for the floor decal and top-panel button.
            vinilUiButton.GetComponent<ButtonSelect>().parentNumber = 3;

            scrollTop.UpdateLenght();
            vinil.name = "skull " + currentVinil;
        }

        currentButton = currentVinil;
        UpdateButton();
        // This is the value a later session reads back under idButtonVinil, if the preferences
        // were saved.
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
    }
    /// <summary>
    /// Variant 10 is the last in this group. Its paths end in the two-digit suffix "_10".
    /// </summary>
    public void Skull_10()
    {
        deleteAllVinil = true;

        currentVinil += 1;

        GameObject vinil;
        GameObject vinilUiButton;


        if (ButtonVilnilManager.instanceVinil == 0)
        {
            // The path ends in "Skull_10"; Resources.Load matches the exact asset name, so
            // "Skull_10" and "Skull_1" are separate assets.
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Skull_10", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
            vinilUiButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_10", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 0;
            vinilUiButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilUiButton.GetComponent<ButtonSelect>().parentNumber = 1;

            scrollLeft.UpdateLenght();

            vinil.name = "skull " + currentVinil;

        }
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Skull_10", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
            vinilUiButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_10", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 1;
            vinilUiButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            // Right-hand buttons always get parentNumber 2 in this file.
            vinilUiButton.GetComponent<ButtonSelect>().parentNumber = 2;
 
            scrollRight.UpdateLenght();
            vinil.name = "skull " + currentVinil;
        }

        if (ButtonVilnilManager.instanceVinil == 2)
        {
            // Roof variant 10 loads "Skull_roof_10", following the same roof naming as variants 3
            // through 9.
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Roof/Skull_roof_10", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
            vinilUiButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_10", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 2;
            vinilUiButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilUiButton.GetComponent<ButtonSelect>().parentNumber = 3;

            scrollTop.UpdateLenght();
            vinil.name = "skull " + currentVinil;
        }

        // As in every variant, UpdateButton() runs only after currentButton holds this call's
        // number.
        currentButton = currentVinil;
        UpdateButton();
        // The last step of every variant stores the new number, so the saved value always tracks
        // the most recent spawn call.
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
    }
}
