/*
 * Adds one vinil object, in a chosen colour or figure variant, to whichever placement the user is
 * editing, together with a matching button in that placement's scrolling panel. Each public method
 * handles one variant and runs the same sequence. It sets deleteAllVinil and advances the shared
 * currentVinil counter. It then reads the static ButtonVilnilManager.instanceVinil (0, 1 or 2) to
 * pick the spawn point, button panel, scroll list and prefab folder, and instantiates both prefabs
 * from Resources, linking them through the new counter value. Finally it marks that number as the
 * current button, stores it in PlayerPrefs and sends a named analytics event.
 */
using UnityEngine;
using UnityEngine.Analytics;
using System.Collections.Generic;

public partial class ManagerVinils : MonoBehaviour {

    /// <summary>
    /// Handler for colour variant 7. The other handlers in this file repeat these steps exactly and
    /// differ only in prefab paths, the name prefix and the analytics event name.
    /// </summary>
    public void Color_7()
    {
        // The flag is raised before the placement check, so it is true afterwards even when
        // instanceVinil matches none of the three branches.
        deleteAllVinil = true;
        // The counter is incremented before any branch, so the vinil, its button and the saved
        // value all get the new number. For example, if currentVinil is 4, every number written
        // below is 5. The counter also advances when no branch matches, which leaves a number with
        // no object behind it.
        currentVinil++;
        // Placement 0 uses the left set: leftPosition for the vinil, transformLeftPanel for the
        // button, startPos 0, parentNumber 1 and scrollLeft.
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            GameObject newVinil;
            GameObject newButton;
            // Resources.Load takes a path under a Resources folder, without a file extension. If
            // the prefab is missing it returns null and Instantiate throws, which ends the method
            // after the counter has been incremented but before PlayerPrefs is written.
            newVinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/color_image/Color_7", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
            newButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/color_image/color_7", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
            // GetComponent returns null when the prefab has no VinilsPosition, and the assignment
            // would then throw. The vinil prefab and the button prefab must therefore carry
            // VinilsPosition and ButtonSelect respectively.
            newVinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            newVinil.GetComponent<VinilsPosition>().startPos = 0;
            // The button's currentNumber equals the vinil's vinilNumber. That shared value is the
            // only link this method makes between a button and its vinil.
            newButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            // In every branch of this file, parentNumber is startPos plus one: 1 for left, 2 for
            // right and 3 for the top/floor placement.
            newButton.GetComponent<ButtonSelect>().parentNumber = 1;
            // UpdateLenght runs only after both new objects exist in the scene.
            scrollLeft.UpdateLenght();
            // The name is built from the prefix and the counter, so a counter of 5 gives "color
            // 5".
            newVinil.name = "color " + currentVinil;
        }
        // This is a separate if rather than else-if, and it compares the same static value again.
        // For any value of 0, 1 or 2 exactly one branch runs, and for any other value none runs.
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            GameObject newVinil;
            GameObject newButton;
            // Placement 1 mirrors the left branch but uses rightPosition, transformRightPanel,
            // startPos 1, parentNumber 2 and scrollRight.
            newVinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/color_image/Color_7", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
            newButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/color_image/color_7", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
            newVinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            newVinil.GetComponent<VinilsPosition>().startPos = 1;
            newButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            newButton.GetComponent<ButtonSelect>().parentNumber = 2;
            scrollRight.UpdateLenght();
            newVinil.name = "color " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 2)
        {
            GameObject newVinil;
            GameObject newButton;
            // Placement 2 spawns at floorPosition and loads its vinil from the Roof subfolder with
            // a Color_roof_ file name. Its button still uses the same UI prefab as the side
            // placements and is placed at transformTopPanel.
            newVinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/color_image/Roof/Color_roof_7", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
            newButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/color_image/color_7", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
            newVinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            newVinil.GetComponent<VinilsPosition>().startPos = 2;
            newButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            newButton.GetComponent<ButtonSelect>().parentNumber = 3;
            scrollTop.UpdateLenght();
            newVinil.name = "color " + currentVinil;
        }
        // currentButton is updated before UpdateButton is called, so anything that call reads from
        // currentButton already refers to the vinil just added.
        currentButton = currentVinil;
        UpdateButton();
        // The "idButtonVinil" key holds only the latest number, and each handler overwrites it.
        // Unity writes PlayerPrefs to storage on PlayerPrefs.Save or on application quit.
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
        // The event is sent with an empty parameter dictionary, so only the event name tells the
        // variants apart. The AnalyticsResult it returns is ignored.
        Analytics.CustomEvent("vinil color 7", new Dictionary<string, object>());
    }

    /// <summary>
    /// Handler for colour variant 8, using the same sequence with color_image/Color_8 prefabs.
    /// Traced for placement 1 with currentVinil at 7: the right branch spawns a vinil named "color
    /// 8" with vinilNumber 8 and startPos 1, and a button with currentNumber 8 and parentNumber 2.
    /// The method then saves 8 and sends "vinil color 8".
    /// </summary>
    public void Color_8()
    {
        deleteAllVinil= true;
        // Each handler shares this counter, so numbers keep rising across colours and figures
        // alike.
        currentVinil++;
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            GameObject newVinil;
            GameObject newButton;
            newVinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/color_image/Color_8", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
            newButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/color_image/color_8", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
            newVinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            newVinil.GetComponent<VinilsPosition>().startPos = 0;
            newButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            newButton.GetComponent<ButtonSelect>().parentNumber = 1;
            scrollLeft.UpdateLenght();
            newVinil.name = "color " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            GameObject newVinil;
            GameObject newButton;
            // The vinil prefab here is the same one the left branch loads; only the spawn
            // transform and startPos differ.
            newVinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/color_image/Color_8", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
            newButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/color_image/color_8", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
            newVinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            newVinil.GetComponent<VinilsPosition>().startPos = 1;
            newButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            newButton.GetComponent<ButtonSelect>().parentNumber = 2;
            scrollRight.UpdateLenght();
            newVinil.name = "color " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 2)
        {
            GameObject newVinil;
            GameObject newButton;
            // Roof variant 8 for placement 2, spawned at floorPosition rather than at either side
            // point.
            newVinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/color_image/Roof/Color_roof_8", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
            newButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/color_image/color_8", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
            newVinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            newVinil.GetComponent<VinilsPosition>().startPos = 2;
            newButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            newButton.GetComponent<ButtonSelect>().parentNumber = 3;
            scrollTop.UpdateLenght();
            newVinil.name = "color " + currentVinil;
        }
        // Keeps the current button in step with the counter after the branch, whichever placement
        // was used.
        currentButton = currentVinil;
        UpdateButton();
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
        // The event name "vinil color 8" is a literal and must be edited along with the prefab
        // paths if this handler is copied.
        Analytics.CustomEvent("vinil color 8", new Dictionary<string, object>());
    }

    /// <summary>
    /// Handler for colour variant 9. Traced for placement 2 with currentVinil at 2: the counter
    /// becomes 3, Color_roof_9 is spawned at floorPosition with startPos 2, and its button is
    /// placed at transformTopPanel with parentNumber 3. scrollTop is refreshed and the object is
    /// named "color 3".
    /// </summary>
    public void Color_9()
    {
        deleteAllVinil = true;
        currentVinil++;
        // instanceVinil is a static field on ButtonVilnilManager, so its value, not any argument,
        // selects the placement.
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            GameObject newVinil;
            GameObject newButton;
            newVinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/color_image/Color_9", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
            // The button is created at the panel transform's position and rotation, and this
            // method gives it no parent.
            newButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/color_image/color_9", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
            newVinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            newVinil.GetComponent<VinilsPosition>().startPos = 0;
            newButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            newButton.GetComponent<ButtonSelect>().parentNumber = 1;
            scrollLeft.UpdateLenght();
            newVinil.name = "color " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            GameObject newVinil;
            GameObject newButton;
            newVinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/color_image/Color_9", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
            newButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/color_image/color_9", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
            newVinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            newVinil.GetComponent<VinilsPosition>().startPos = 1;
            newButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            newButton.GetComponent<ButtonSelect>().parentNumber = 2;
            scrollRight.UpdateLenght();
            newVinil.name = "color " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 2)
        {
            GameObject newVinil;
            GameObject newButton;
            // The Roof prefab name follows the pattern Color_roof_ plus the variant number.
            newVinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/color_image/Roof/Color_roof_9", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
            newButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/color_image/color_9", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
            newVinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            newVinil.GetComponent<VinilsPosition>().startPos = 2;
            newButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            newButton.GetComponent<ButtonSelect>().parentNumber = 3;
            scrollTop.UpdateLenght();
            newVinil.name = "color " + currentVinil;
        }
        currentButton = currentVinil;
        UpdateButton();
        // The key is overwritten with the value 3 in the traced case above.
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
        Analytics.CustomEvent("vinil color 9", new Dictionary<string, object>());
    }

    /// <summary>
    /// Handler for colour variant 10, the last colour in this file. It follows the same steps with
    /// Color_10 and Color_roof_10 prefabs and sends the event "vinil color 10".
    /// </summary>
    public void Color_10()
    {
        deleteAllVinil = true;
        currentVinil++;
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            GameObject newVinil;
            GameObject newButton;
            // A two-digit variant number is simply part of the path, so a path must match the
            // asset name exactly, or the load returns null.
            newVinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/color_image/Color_10", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
            newButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/color_image/color_10", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
            newVinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            newVinil.GetComponent<VinilsPosition>().startPos = 0;
            newButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            newButton.GetComponent<ButtonSelect>().parentNumber = 1;
            scrollLeft.UpdateLenght();
            newVinil.name = "color " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            GameObject newVinil;
            GameObject newButton;
            // The right branch reuses the same vinil and button prefabs as the left branch.
            newVinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/color_image/Color_10", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
            newButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/color_image/color_10", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
            newVinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            newVinil.GetComponent<VinilsPosition>().startPos = 1;
            newButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            newButton.GetComponent<ButtonSelect>().parentNumber = 2;
            scrollRight.UpdateLenght();
            newVinil.name = "color " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 2)
        {
            GameObject newVinil;
            GameObject newButton;
            // The top/floor placement is the only one that loads a different vinil prefab from the
            // other placements.
            newVinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/color_image/Roof/Color_roof_10", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
            newButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/color_image/color_10", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
            newVinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            newVinil.GetComponent<VinilsPosition>().startPos = 2;
            newButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            newButton.GetComponent<ButtonSelect>().parentNumber = 3;
            scrollTop.UpdateLenght();
            newVinil.name = "color " + currentVinil;
        }
        // Stays after all three branches so it runs once, whichever branch matched.
        currentButton = currentVinil;
        UpdateButton();
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
        Analytics.CustomEvent("vinil color 10", new Dictionary<string, object>());
    }

    /// <summary>
    /// Handler for figure variant 1. It matches the colour handlers except that prefabs come from
    /// the figure and UiButton/figure folders and objects are named with the "figure " prefix.
    /// Because it shares currentVinil, a figure added after "color 5" becomes "figure 6".
    /// </summary>
    public void Figure_1()
    {
        deleteAllVinil = true;
        currentVinil++;
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            GameObject newVinil;
            GameObject newButton;
            // Figure prefabs use Figure_ for the vinil and lower-case figure_ for the button.
            newVinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/figure/Figure_1", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
            newButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/figure/figure_1", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
            newVinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            newVinil.GetComponent<VinilsPosition>().startPos = 0;
            newButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            newButton.GetComponent<ButtonSelect>().parentNumber = 1;
            scrollLeft.UpdateLenght();
            // Uses the "figure " prefix, so colour and figure objects can be told apart by name
            // while sharing one number sequence.
            newVinil.name = "figure " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            GameObject newVinil;
            GameObject newButton;
            newVinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/figure/Figure_1", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
            newButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/figure/figure_1", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
            newVinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            newVinil.GetComponent<VinilsPosition>().startPos = 1;
            newButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            newButton.GetComponent<ButtonSelect>().parentNumber = 2;
            scrollRight.UpdateLenght();
            newVinil.name = "figure " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 2)
        {
            GameObject newVinil;
            GameObject newButton;
            // The placement 2 figure comes from figure/Roof with a Figure_roof_ file name.
            newVinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/figure/Roof/Figure_roof_1", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
            newButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/figure/figure_1", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
            newVinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            newVinil.GetComponent<VinilsPosition>().startPos = 2;
            newButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            newButton.GetComponent<ButtonSelect>().parentNumber = 3;
            scrollTop.UpdateLenght();
            newVinil.name = "figure " + currentVinil;
        }
        // Figures mark the current button in the same way as colours do.
        currentButton = currentVinil;
        UpdateButton();
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
        // Event names for figures use "vinil figure" plus the variant number.
        Analytics.CustomEvent("vinil figure 1", new Dictionary<string, object>());
    }

    /// <summary>
    /// Handler for figure variant 2. It has the same steps as Figure_1 and differs only in the
    /// variant number in its paths and event name.
    /// </summary>
    public void Figure_2()
    {
        deleteAllVinil = true;
        currentVinil++;
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            GameObject newVinil;
            GameObject newButton;
            // Left and right placements both load figure/Figure_2; startPos records which side it
            // was.
            newVinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/figure/Figure_2", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
            newButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/figure/figure_2", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
            newVinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            newVinil.GetComponent<VinilsPosition>().startPos = 0;
            newButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            newButton.GetComponent<ButtonSelect>().parentNumber = 1;
            scrollLeft.UpdateLenght();
            newVinil.name = "figure " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            GameObject newVinil;
            GameObject newButton;
            newVinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/figure/Figure_2", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
            newButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/figure/figure_2", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
            newVinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            newVinil.GetComponent<VinilsPosition>().startPos = 1;
            newButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            newButton.GetComponent<ButtonSelect>().parentNumber = 2;
            scrollRight.UpdateLenght();
            newVinil.name = "figure " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 2)
        {
            GameObject newVinil;
            GameObject newButton;
            // Roof variant for figure 2, spawned at floorPosition.
            newVinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/figure/Roof/Figure_roof_2", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
            newButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/figure/figure_2", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
            newVinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            newVinil.GetComponent<VinilsPosition>().startPos = 2;
            newButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            newButton.GetComponent<ButtonSelect>().parentNumber = 3;
            scrollTop.UpdateLenght();
            newVinil.name = "figure " + currentVinil;
        }
        currentButton = currentVinil;
        UpdateButton();
        // Any figure handler also overwrites the same "idButtonVinil" key used by the colour
        // handlers.
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
        Analytics.CustomEvent("vinil figure 2", new Dictionary<string, object>());
    }

    /// <summary>
    /// Handler for figure variant 3. It follows the Figure_1 sequence with Figure_3 and
    /// Figure_roof_3 prefabs.
    /// </summary>
    public void Figure_3()
    {
        deleteAllVinil = true;
        currentVinil++;
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            GameObject newVinil;
            GameObject newButton;
            newVinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/figure/Figure_3", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
            newButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/figure/figure_3", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
            newVinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            newVinil.GetComponent<VinilsPosition>().startPos = 0;
            newButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            newButton.GetComponent<ButtonSelect>().parentNumber = 1;
            // As in every branch, the scroll list is refreshed before the vinil is renamed.
            scrollLeft.UpdateLenght();
            newVinil.name = "figure " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            GameObject newVinil;
            GameObject newButton;
            newVinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/figure/Figure_3", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
            newButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/figure/figure_3", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
            newVinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            newVinil.GetComponent<VinilsPosition>().startPos = 1;
            newButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            newButton.GetComponent<ButtonSelect>().parentNumber = 2;
            scrollRight.UpdateLenght();
            newVinil.name = "figure " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 2)
        {
            GameObject newVinil;
            GameObject newButton;
            // Roof variant for figure 3; its button is the same figure_3 UI prefab used on the
            // sides.
            newVinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/figure/Roof/Figure_roof_3", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
            newButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/figure/figure_3", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
            newVinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            newVinil.GetComponent<VinilsPosition>().startPos = 2;
            newButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            newButton.GetComponent<ButtonSelect>().parentNumber = 3;
            scrollTop.UpdateLenght();
            newVinil.name = "figure " + currentVinil;
        }
        currentButton = currentVinil;
        UpdateButton();
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
        Analytics.CustomEvent("vinil figure 3", new Dictionary<string, object>());
    }

    /// <summary>
    /// Handler for figure variant 4, the last in this file. It follows the same sequence with
    /// Figure_4 and Figure_roof_4 prefabs and sends "vinil figure 4".
    /// </summary>
    public void Figure_4()
    {
        deleteAllVinil = true;
        currentVinil++;
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            GameObject newVinil;
            GameObject newButton;
            newVinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/figure/Figure_4", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
            newButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/figure/figure_4", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
            newVinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            newVinil.GetComponent<VinilsPosition>().startPos = 0;
            newButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            // parentNumber 1 pairs with startPos 0 on the left, as in every other handler.
            newButton.GetComponent<ButtonSelect>().parentNumber = 1;
            scrollLeft.UpdateLenght();
            newVinil.name = "figure " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            GameObject newVinil;
            GameObject newButton;
            newVinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/figure/Figure_4", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
            newButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/figure/figure_4", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
            newVinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            newVinil.GetComponent<VinilsPosition>().startPos = 1;
            newButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            newButton.GetComponent<ButtonSelect>().parentNumber = 2;
            scrollRight.UpdateLenght();
            newVinil.name = "figure " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 2)
        {
            GameObject newVinil;
            GameObject newButton;
            // Roof variant for figure 4, spawned at floorPosition with startPos 2.
            newVinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/figure/Roof/Figure_roof_4", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
            newButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/figure/figure_4", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
            newVinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            newVinil.GetComponent<VinilsPosition>().startPos = 2;
            newButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            newButton.GetComponent<ButtonSelect>().parentNumber = 3;
            scrollTop.UpdateLenght();
            newVinil.name = "figure " + currentVinil;
        }
        currentButton = currentVinil;
        UpdateButton();
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
        // The event is sent last, after PlayerPrefs has been updated, so it is skipped if an
        // earlier step throws.
        Analytics.CustomEvent("vinil figure 4", new Dictionary<string, object>());
    }
}
