/*
 * Adds a shield or skull vinil to the scene. Each public method loads one vinil prefab and its
 * matching UI button prefab from Resources, and places them on the side chosen by
 * ButtonVilnilManager.instanceVinil: 0 is left, 1 is right, and 2 is the floor, which uses a roof
 * variant of the vinil with the top panel. The shared counter currentVinil is incremented first.
 * Its new value is then written into the vinil's VinilsPosition, the button's ButtonSelect and the
 * vinil's name, so the scene object and its button carry the same number. After the side-specific
 * work, each method makes that number current, calls UpdateButton and saves the number to
 * PlayerPrefs under idButtonVinil. The methods differ only in their prefab paths and the name
 * prefix.
 */
using UnityEngine;

public partial class ManagerVinils : MonoBehaviour {

    //shield

    public void Shield_5()
    {
        // Set on every call, before the side check, so it is true even when instanceVinil matches
        // none of the three branches below.
        deleteAllVinil = true;
        // Incremented before any use, so the vinil, its button, its name and the saved preference
        // all get the new value. For example, a counter of 4 becomes 5 and the object is named
        // "shield 5". The counter, not the prefab number, goes into the name, so Shield_5 called
        // with a counter of 11 yields "shield 12".
        currentVinil++;

        // Declared here but assigned only inside a branch; each branch fills and uses the pair
        // itself, and nothing reads them after the branches.
        GameObject go, panel;
        // Side 0 places the wall prefab at leftPosition and its button at transformLeftPanel.
        // startPos equals the side value (0) and parentNumber is one higher (1), a pairing every
        // branch in this file keeps. Both objects are created without a parent, at the world
        // position and rotation of the given transforms.
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            //instantiate vinils
            go = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/shield/Shield_5", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
            //instantiate buttons
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/shield/shield_5", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;

            //transfer number
            go.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            //transfer position
            go.GetComponent<VinilsPosition>().startPos = 0;

            //transfer number
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            //transfer parent
            panel.GetComponent<ButtonSelect>().parentNumber = 1;

            //update scroll
            scrollLeft.UpdateLenght();

            //change name
            go.name = "shield " + currentVinil;

        }
        // Side 1 uses the same wall prefab as side 0 but spawns it at rightPosition, with the
        // button at transformRightPanel, startPos 1 and parentNumber 2. scrollRight.UpdateLenght
        // is called only after the new button exists.
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            //instantiate vinils
            go = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/shield/Shield_5", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
            //instantiate buttons
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/shield/shield_5", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;

            //transfer number
            go.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            //transfer position
            go.GetComponent<VinilsPosition>().startPos = 1;

            //transfer number
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            //transfer parent
            panel.GetComponent<ButtonSelect>().parentNumber = 2;

            //update scroll
            scrollRight.UpdateLenght();

            //change name
            go.name = "shield " + currentVinil;
            
        }
        // Side 2 is the only branch that loads a different vinil prefab: the Roof/Shield_roof_5
        // variant, placed at floorPosition. The button still comes from the shared shield_5 UI
        // prefab and goes to transformTopPanel with parentNumber 3. Only the vinil is renamed; the
        // button keeps the name Instantiate gives a clone.
        if (ButtonVilnilManager.instanceVinil == 2)
        {
            //instantiate vinils
            go = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/shield/Roof/Shield_roof_5", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
            //instantiate buttons
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/shield/shield_5", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;

            //transfer number
            go.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            //transfer position
            go.GetComponent<VinilsPosition>().startPos = 2;

            //transfer number
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            //transfer parent
            panel.GetComponent<ButtonSelect>().parentNumber = 3;

            //update scroll
            scrollTop.UpdateLenght();

            //change name
            go.name = "shield " + currentVinil;
            
        }

        // Runs whichever side was chosen. If instanceVinil is none of 0, 1 or 2, nothing is
        // instantiated, yet the counter has already advanced and this number is still made current
        // and saved.
        currentButton = currentVinil;
        // Called after currentButton is assigned, so any read of currentButton inside UpdateButton
        // sees the new number.
        UpdateButton();
        // Stores the new number under the key idButtonVinil. PlayerPrefs keeps it in memory until
        // PlayerPrefs.Save or a normal application quit writes it to disk.
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);

    }

    /// <summary>
    /// Same sequence as Shield_5, using the Shield_6 and shield_6 prefabs. Both Resources paths in
    /// each branch must exist, and the loaded prefabs must carry VinilsPosition and ButtonSelect;
    /// otherwise GetComponent returns null and the assignments below throw.
    /// </summary>
    public void Shield_6()
    {
        deleteAllVinil = true;
        // Each call advances the shared counter by exactly one, so two Shield_6 calls in a row
        // from a counter of 0 give "shield 1" and "shield 2", each with its own button carrying
        // the same number.
        currentVinil++;

        GameObject go, panel;
        // Left wall: vinilNumber and the button's currentNumber both receive the new counter
        // value, so the object and its button share one number.
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            //instantiate vinils
            go = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/shield/Shield_6", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
            //instantiate buttons
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/shield/shield_6", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;

            //transfer number
            go.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            //transfer position
            go.GetComponent<VinilsPosition>().startPos = 0;

            //transfer number
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            //transfer parent
            panel.GetComponent<ButtonSelect>().parentNumber = 1;

            //update scroll
            scrollLeft.UpdateLenght();

            //change name
            go.name = "shield " + currentVinil;

        }
        // Right wall: matches the left branch except for the two spawn transforms, startPos 1,
        // parentNumber 2 and scrollRight in place of scrollLeft.
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            //instantiate vinils
            go = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/shield/Shield_6", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
            //instantiate buttons
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/shield/shield_6", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;

            //transfer number
            go.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            //transfer position
            go.GetComponent<VinilsPosition>().startPos = 1;

            //transfer number
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            //transfer parent
            panel.GetComponent<ButtonSelect>().parentNumber = 2;

            //update scroll
            scrollRight.UpdateLenght();

            //change name
            go.name = "shield " + currentVinil;

        }
        // Floor: loads Shield_roof_6 from the Roof subfolder instead of Shield_6, so every floor
        // design needs its own prefab, while the button prefab is shared with the wall branches.
        if (ButtonVilnilManager.instanceVinil == 2)
        {
            //instantiate vinils
            go = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/shield/Roof/Shield_roof_6", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
            //instantiate buttons
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/shield/shield_6", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;

            //transfer number
            go.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            //transfer position
            go.GetComponent<VinilsPosition>().startPos = 2;

            //transfer number
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            //transfer parent
            panel.GetComponent<ButtonSelect>().parentNumber = 3;

            //update scroll
            scrollTop.UpdateLenght();

            //change name
            go.name = "shield " + currentVinil;

        }

        // Made current regardless of side, so the last vinil added is always the current button
        // after the call.
        currentButton = currentVinil;
        UpdateButton();
        // Overwrites any value saved by an earlier call, so only the number of the most recent
        // vinil is kept under this key.
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
    }

    /// <summary>
    /// Same sequence with the Shield_7 prefabs; only the two Resources paths per branch and the
    /// roof path for side 2 differ from the methods above.
    /// </summary>
    public void Shield_7()
    {
        deleteAllVinil = true;
        // A counter of 7 becomes 8 here, giving "shield 8" for this Shield_7 design; the design
        // number and the instance number are independent.
        currentVinil++;

        GameObject go, panel;
        // Left wall: startPos 0 and parentNumber 1, with scrollLeft.UpdateLenght called after the
        // button is created.
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            //instantiate vinils
            go = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/shield/Shield_7", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
            //instantiate buttons
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/shield/shield_7", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;

            //transfer number
            go.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            //transfer position
            go.GetComponent<VinilsPosition>().startPos = 0;

            //transfer number
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            //transfer parent
            panel.GetComponent<ButtonSelect>().parentNumber = 1;

            //update scroll
            scrollLeft.UpdateLenght();

            //change name
            go.name = "shield " + currentVinil;

        }
        // Right wall: startPos 1 and parentNumber 2 send the new vinil and its button to the
        // right-hand set of transforms.
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            //instantiate vinils
            go = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/shield/Shield_7", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
            //instantiate buttons
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/shield/shield_7", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;

            //transfer number
            go.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            //transfer position
            go.GetComponent<VinilsPosition>().startPos = 1;

            //transfer number
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            //transfer parent
            panel.GetComponent<ButtonSelect>().parentNumber = 2;

            //update scroll
            scrollRight.UpdateLenght();

            //change name
            go.name = "shield " + currentVinil;

        }
        // Floor: Roof/Shield_roof_7 is placed at floorPosition and the button at
        // transformTopPanel, with startPos 2 and parentNumber 3.
        if (ButtonVilnilManager.instanceVinil == 2)
        {
            //instantiate vinils
            go = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/shield/Roof/Shield_roof_7", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
            //instantiate buttons
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/shield/shield_7", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;

            //transfer number
            go.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            //transfer position
            go.GetComponent<VinilsPosition>().startPos = 2;

            //transfer number
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            //transfer parent
            panel.GetComponent<ButtonSelect>().parentNumber = 3;

            //update scroll
            scrollTop.UpdateLenght();

            //change name
            go.name = "shield " + currentVinil;

        }

        // Shared tail of every method: the new counter becomes currentButton before UpdateButton
        // is called and the value is saved.
        currentButton = currentVinil;
        UpdateButton();
        // The stored value equals the vinilNumber just given to the new object, for example 8
        // after a call that started from 7.
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
    }

    /// <summary>
    /// Same sequence with the Shield_8 prefabs. Like the other methods, it takes no arguments and
    /// reads the side only from the static ButtonVilnilManager.instanceVinil.
    /// </summary>
    public void Shield_8()
    {
        deleteAllVinil = true;
        // Increment first: ButtonSelect.currentNumber, VinilsPosition.vinilNumber and the name
        // suffix all need the post-increment value to match.
        currentVinil++;

        GameObject go, panel;
        // Left wall branch with the Shield_8 vinil and shield_8 button prefabs.
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            //instantiate vinils
            go = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/shield/Shield_8", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
            //instantiate buttons
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/shield/shield_8", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;

            //transfer number
            go.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            //transfer position
            go.GetComponent<VinilsPosition>().startPos = 0;

            //transfer number
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            //transfer parent
            panel.GetComponent<ButtonSelect>().parentNumber = 1;

            //update scroll
            scrollLeft.UpdateLenght();

            //change name
            go.name = "shield " + currentVinil;

        }
        // Right wall branch; the vinil prefab is the same as on the left, so only the spawn
        // transform and the two number fields tell the sides apart.
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            //instantiate vinils
            go = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/shield/Shield_8", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
            //instantiate buttons
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/shield/shield_8", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;

            //transfer number
            go.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            //transfer position
            go.GetComponent<VinilsPosition>().startPos = 1;

            //transfer number
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            //transfer parent
            panel.GetComponent<ButtonSelect>().parentNumber = 2;

            //update scroll
            scrollRight.UpdateLenght();

            //change name
            go.name = "shield " + currentVinil;

        }
        // Floor branch with the Roof/Shield_roof_8 vinil; parentNumber 3 is again startPos plus
        // one.
        if (ButtonVilnilManager.instanceVinil == 2)
        {
            //instantiate vinils
            go = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/shield/Roof/Shield_roof_8", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
            //instantiate buttons
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/shield/shield_8", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;

            //transfer number
            go.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            //transfer position
            go.GetComponent<VinilsPosition>().startPos = 2;

            //transfer number
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            //transfer parent
            panel.GetComponent<ButtonSelect>().parentNumber = 3;

            //update scroll
            scrollTop.UpdateLenght();

            //change name
            go.name = "shield " + currentVinil;

        }

        // Assigned even when no branch ran, in which case currentButton refers to a number no
        // object carries.
        currentButton = currentVinil;
        UpdateButton();
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
    }

    /// <summary>
    /// Same sequence with the Shield_9 prefabs.
    /// </summary>
    public void Shield_9()
    {
        deleteAllVinil = true;
        // From a counter of 9, this yields 10, and the new vinil is named "shield 10".
        currentVinil++;

        GameObject go, panel;
        // Left wall: vinil at leftPosition, button at transformLeftPanel.
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            //instantiate vinils
            go = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/shield/Shield_9", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
            //instantiate buttons
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/shield/shield_9", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;

            //transfer number
            go.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            //transfer position
            go.GetComponent<VinilsPosition>().startPos = 0;

            //transfer number
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            //transfer parent
            panel.GetComponent<ButtonSelect>().parentNumber = 1;

            //update scroll
            scrollLeft.UpdateLenght();

            //change name
            go.name = "shield " + currentVinil;

        }
        // Right wall: vinil at rightPosition, button at transformRightPanel.
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            //instantiate vinils
            go = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/shield/Shield_9", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
            //instantiate buttons
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/shield/shield_9", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;

            //transfer number
            go.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            //transfer position
            go.GetComponent<VinilsPosition>().startPos = 1;

            //transfer number
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            //transfer parent
            panel.GetComponent<ButtonSelect>().parentNumber = 2;

            //update scroll
            scrollRight.UpdateLenght();

            //change name
            go.name = "shield " + currentVinil;

        }
        // Floor: the roof variant Shield_roof_9 at floorPosition, button at transformTopPanel.
        if (ButtonVilnilManager.instanceVinil == 2)
        {
            //instantiate vinils
            go = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/shield/Roof/Shield_roof_9", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
            //instantiate buttons
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/shield/shield_9", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;

            //transfer number
            go.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            //transfer position
            go.GetComponent<VinilsPosition>().startPos = 2;

            //transfer number
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            //transfer parent
            panel.GetComponent<ButtonSelect>().parentNumber = 3;

            //update scroll
            scrollTop.UpdateLenght();

            //change name
            go.name = "shield " + currentVinil;

        }

        currentButton = currentVinil;
        // The counter is already updated before this call, so UpdateButton works with the vinil
        // just created.
        UpdateButton();
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
    }

    /// <summary>
    /// Same sequence with the Shield_10 prefabs, the last shield design in this file.
    /// </summary>
    public void Shield_10()
    {
        deleteAllVinil = true;
        // The design number 10 and the counter are unrelated; this call still adds exactly one to
        // currentVinil.
        currentVinil++;

        GameObject go, panel;
        // Left wall branch with the Shield_10 and shield_10 prefabs.
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            //instantiate vinils
            go = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/shield/Shield_10", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
            //instantiate buttons
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/shield/shield_10", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;

            //transfer number
            go.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            //transfer position
            go.GetComponent<VinilsPosition>().startPos = 0;

            //transfer number
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            //transfer parent
            panel.GetComponent<ButtonSelect>().parentNumber = 1;

            //update scroll
            scrollLeft.UpdateLenght();

            //change name
            go.name = "shield " + currentVinil;

        }
        // Right wall branch; startPos 1 and parentNumber 2 as in every right branch.
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            //instantiate vinils
            go = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/shield/Shield_10", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
            //instantiate buttons
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/shield/shield_10", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;

            //transfer number
            go.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            //transfer position
            go.GetComponent<VinilsPosition>().startPos = 1;

            //transfer number
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            //transfer parent
            panel.GetComponent<ButtonSelect>().parentNumber = 2;

            //update scroll
            scrollRight.UpdateLenght();

            //change name
            go.name = "shield " + currentVinil;

        }
        // Floor branch; the roof prefab path is Roof/Shield_roof_10 while the button stays
        // shield_10.
        if (ButtonVilnilManager.instanceVinil == 2)
        {
            //instantiate vinils
            go = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/shield/Roof/Shield_roof_10", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
            //instantiate buttons
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/shield/shield_10", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;

            //transfer number
            go.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            //transfer position
            go.GetComponent<VinilsPosition>().startPos = 2;

            //transfer number
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            //transfer parent
            panel.GetComponent<ButtonSelect>().parentNumber = 3;

            //update scroll
            scrollTop.UpdateLenght();

            //change name
            go.name = "shield " + currentVinil;

        }

        currentButton = currentVinil;
        UpdateButton();
        // Saves the counter under the same key the other methods use.
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
    }

    //skull
    public void Skull_1()
    {
        // The skull methods follow the shield sequence but load from the skull folders and name
        // objects with the "skull " prefix. The counter is shared with the shield methods, so a
        // skull added right after "shield 3" becomes "skull 4".
        deleteAllVinil = true;
        // Advanced before use, exactly as in the shield methods.
        currentVinil++;

        GameObject go, panel;
        // Left wall: Skull_1 at leftPosition and the skull_1 button at transformLeftPanel, with
        // startPos 0 and parentNumber 1.
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            //instantiate vinils
            go = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Skull_1", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
            //instantiate buttons
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_1", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;

            //transfer number
            go.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            //transfer position
            go.GetComponent<VinilsPosition>().startPos = 0;

            //transfer number
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            //transfer parent
            panel.GetComponent<ButtonSelect>().parentNumber = 1;

            //update scroll
            scrollLeft.UpdateLenght();

            //change name
            go.name = "skull " + currentVinil;

        }
        // Right wall: the same Skull_1 prefab at rightPosition, startPos 1, parentNumber 2 and
        // scrollRight.
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            //instantiate vinils
            go = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Skull_1", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
            //instantiate buttons
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_1", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;

            //transfer number
            go.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            //transfer position
            go.GetComponent<VinilsPosition>().startPos = 1;

            //transfer number
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            //transfer parent
            panel.GetComponent<ButtonSelect>().parentNumber = 2;

            //update scroll
            scrollRight.UpdateLenght();
            
            //change name
            go.name = "skull " + currentVinil;

        }
        // Floor: the Roof/Skull_roof_1 variant at floorPosition, with the skull_1 button at
        // transformTopPanel and parentNumber 3.
        if (ButtonVilnilManager.instanceVinil == 2)
        {
            //instantiate vinils
            go = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Roof/Skull_roof_1", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
            //instantiate buttons
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_1", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;

            //transfer number
            go.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            //transfer position
            go.GetComponent<VinilsPosition>().startPos = 2;

            //transfer number
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            //transfer parent
            panel.GetComponent<ButtonSelect>().parentNumber = 3;

            //update scroll
            scrollTop.UpdateLenght();

            //change name
            go.name = "skull " + currentVinil;

        }

        // The skull vinil just created becomes current in the same way as a shield.
        currentButton = currentVinil;
        UpdateButton();
        // Written to the same idButtonVinil key as the shield methods, so the saved value reflects
        // the latest vinil of either kind.
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
    }

    /// <summary>
    /// Same sequence with the Skull_2 prefabs.
    /// </summary>
    public void Skull_2()
    {
        deleteAllVinil = true;
        // From a counter of 5, this yields 6 and the object is named "skull 6".
        currentVinil++;

        GameObject go, panel;
        // Left wall branch with the Skull_2 and skull_2 prefabs.
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            //instantiate vinils
            go = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Skull_2", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
            //instantiate buttons
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_2", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;

            //transfer number
            go.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            //transfer position
            go.GetComponent<VinilsPosition>().startPos = 0;

            //transfer number
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            //transfer parent
            panel.GetComponent<ButtonSelect>().parentNumber = 1;

            //update scroll
            scrollLeft.UpdateLenght();

            //change name
            go.name = "skull " + currentVinil;

        }
        // Right wall branch; only the transforms, startPos and parentNumber differ from the left
        // branch.
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            //instantiate vinils
            go = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Skull_2", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
            //instantiate buttons
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_2", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;

            //transfer number
            go.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            //transfer position
            go.GetComponent<VinilsPosition>().startPos = 1;

            //transfer number
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            //transfer parent
            panel.GetComponent<ButtonSelect>().parentNumber = 2;

            //update scroll
            scrollRight.UpdateLenght();

            //change name
            go.name = "skull " + currentVinil;

        }
        // Floor branch with the Roof/Skull_roof_2 prefab at floorPosition.
        if (ButtonVilnilManager.instanceVinil == 2)
        {
            //instantiate vinils
            go = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Roof/Skull_roof_2", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
            //instantiate buttons
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_2", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;

            //transfer number
            go.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            //transfer position
            go.GetComponent<VinilsPosition>().startPos = 2;

            //transfer number
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            //transfer parent
            panel.GetComponent<ButtonSelect>().parentNumber = 3;

            //update scroll
            scrollTop.UpdateLenght();

            //change name
            go.name = "skull " + currentVinil;

        }

        // Set after the side-specific work so UpdateButton, called next, receives the new number.
        currentButton = currentVinil;
        UpdateButton();
        // Ends the call with the new counter value saved to PlayerPrefs.
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
    }
}
