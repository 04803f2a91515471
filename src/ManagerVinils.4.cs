/*
 * Spawns one of the flame vinils (variants 3 to 10) on the side chosen by
 * ButtonVilnilManager.instanceVinil, together with a matching button panel for that side's list.
 * Each method runs the same sequence. It sets deleteAllVinil, raises the shared currentVinil
 * counter and instantiates the vinil and panel prefabs at that side's anchor transforms. It then
 * writes the new counter into VinilsPosition and ButtonSelect so the two objects share one number,
 * calls UpdateLenght on that side's scroll and names the vinil. Last, it makes the new number the
 * current button, calls UpdateButton and saves the number to PlayerPrefs under idButtonVinil.
 * Sides 0, 1 and 2 map to left, right and top, and the top side loads a separate roof prefab.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class ManagerVinils : MonoBehaviour
{
    /// <summary>
    /// Adds flame variant 3 on the selected side. Nothing here bounds currentVinil, so each call
    /// raises it by one with no upper limit.
    /// </summary>
    public void Flame_3()
    {
        // Set before any branch is tested, so it becomes true even when instanceVinil matches none
        // of the three sides below.
        deleteAllVinil = true;
        // Incremented first, so every number written below is the new value. With currentVinil at
        // 4 on entry, the vinil, its panel, its name and the saved PlayerPrefs value all use 5.
        currentVinil++;
        // Left unassigned here. Each branch assigns both vinil and panel before using them, and
        // nothing after the branches reads them.
        GameObject vinil;
        GameObject panel;
        // Side 0 is the left side: left anchors, startPos 0 and parentNumber 1. On every side
        // parentNumber is one more than the side value (0→1, 1→2, 2→3), while startPos equals it.
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            // Resources.Load returns null when no asset exists at the path, and Instantiate then
            // throws. Because currentVinil was already raised, that leaves the counter one higher
            // with nothing spawned.
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flame/Flame_3", typeof(GameObject)) as GameObject, leftPosition.position, leftPosition.rotation) as GameObject;
            // Placed at the left panel anchor's world position and rotation. This Instantiate
            // overload gives the panel no parent.
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flame/flame_3", typeof(GameObject)) as GameObject, transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;


            // Both prefabs must carry these components, since GetComponent returns null otherwise
            // and the assignment throws. The vinil and its panel receive the same number, which
            // links a button to its vinil.
            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 0;
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            panel.GetComponent<ButtonSelect>().parentNumber = 1;
            // Called after the panel is instantiated and numbered, so it runs with the new panel
            // already in the scene.
            scrollLeft.UpdateLenght();
            // The name embeds the counter, so as long as currentVinil only rises, each vinil gets
            // a distinct name such as "flag 5". Every flame variant uses the same "flag " prefix.
            vinil.name = "flag " + currentVinil;
        }
        // This is a separate if, not else-if. All three tests read the same static value, which
        // this method's own code never changes, so values 0, 1 and 2 each match one branch and any
        // other value matches none.
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            // The right side loads the same flame prefab as the left but places it at the right
            // anchor.
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flame/Flame_3", typeof(GameObject)) as GameObject, rightPosition.position, rightPosition.rotation) as GameObject;
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flame/flame_3", typeof(GameObject)) as GameObject, transformRightPanel.position, transformRightPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            // startPos stores which side the vinil was created on, 1 in this branch.
            vinil.GetComponent<VinilsPosition>().startPos = 1;
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            panel.GetComponent<ButtonSelect>().parentNumber = 2;
            // Only the scroll belonging to the side that received the panel gets UpdateLenght.
            scrollRight.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        // The top side spawns the vinil at floorPosition and loads the roof prefab from the Roof
        // folder. The button prefab is the same one used for left and right.
        if (ButtonVilnilManager.instanceVinil == 2)
        {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flame/Roof/Flame_roof_3", typeof(GameObject)) as GameObject, floorPosition.position, floorPosition.rotation) as GameObject;
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flame/flame_3", typeof(GameObject)) as GameObject, transformTopPanel.position, transformTopPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            // A top vinil is tagged with startPos 2 and its panel with parentNumber 3, matching
            // the other sides' one-apart pattern.
            vinil.GetComponent<VinilsPosition>().startPos = 2;
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            panel.GetComponent<ButtonSelect>().parentNumber = 3;
            scrollTop.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        // Assigned before UpdateButton so that call sees the new vinil's number as the current
        // button.
        currentButton = currentVinil;
        UpdateButton();
        // PlayerPrefs.SetInt updates the value in memory. Unity writes it to disk on
        // PlayerPrefs.Save or on a normal application quit.
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
    }
    /// <summary>
    /// Flame variant 4. It is identical to Flame_3 apart from the prefab paths, which end in 4
    /// (Flame_4, flame_4 and Flame_roof_4). Any change to the spawn sequence has to be made in each
    /// FlameN method to keep them alike.
    /// </summary>
    public void Flame_4()
    {
        deleteAllVinil = true;
        // Calling Flame_3 and then Flame_4 with currentVinil at 7 produces "flag 8" and then "flag
        // 9", and leaves idButtonVinil at 9.
        currentVinil++;
        GameObject vinil;
        GameObject panel;
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            // Resources.Load runs on every call. Nothing in these methods keeps the loaded prefab
            // between calls.
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flame/Flame_4", typeof(GameObject)) as GameObject, leftPosition.position, leftPosition.rotation) as GameObject;
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flame/flame_4", typeof(GameObject)) as GameObject, transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;


            // As in every branch, the vinil and its panel get identical numbers, so the two sides
            // of the pair must stay in step if one is changed.
            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 0;
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            panel.GetComponent<ButtonSelect>().parentNumber = 1;
            scrollLeft.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            // The vinil is placed at rightPosition and the panel at transformRightPanel. These are
            // two separate anchors, one for the scene object and one for the list button.
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flame/Flame_4", typeof(GameObject)) as GameObject, rightPosition.position, rightPosition.rotation) as GameObject;
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flame/flame_4", typeof(GameObject)) as GameObject, transformRightPanel.position, transformRightPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 1;
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            panel.GetComponent<ButtonSelect>().parentNumber = 2;
            scrollRight.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 2)
        {
            // The roof prefab path adds a Roof folder and a _roof_ segment to the name. The panel
            // path for the top side is unchanged.
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flame/Roof/Flame_roof_4", typeof(GameObject)) as GameObject, floorPosition.position, floorPosition.rotation) as GameObject;
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flame/flame_4", typeof(GameObject)) as GameObject, transformTopPanel.position, transformTopPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 2;
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            panel.GetComponent<ButtonSelect>().parentNumber = 3;
            scrollTop.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        // The order of these last three steps matches every other FlameN method: current button
        // first, then UpdateButton, then the save.
        currentButton = currentVinil;
        UpdateButton();
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
    }
    /// <summary>
    /// Flame variant 5, using the Flame_5, flame_5 and Flame_roof_5 prefabs.
    /// </summary>
    public void Flame_5()
    {
        deleteAllVinil = true;
        // Because the increment comes before the side check, a call with an unmatched
        // instanceVinil still uses up a number.
        currentVinil++;
        GameObject vinil;
        GameObject panel;
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flame/Flame_5", typeof(GameObject)) as GameObject, leftPosition.position, leftPosition.rotation) as GameObject;
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flame/flame_5", typeof(GameObject)) as GameObject, transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;


            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 0;
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            panel.GetComponent<ButtonSelect>().parentNumber = 1;
            // The scroll update happens before the vinil is renamed. No code between the two
            // depends on the name.
            scrollLeft.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flame/Flame_5", typeof(GameObject)) as GameObject, rightPosition.position, rightPosition.rotation) as GameObject;
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flame/flame_5", typeof(GameObject)) as GameObject, transformRightPanel.position, transformRightPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 1;
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            panel.GetComponent<ButtonSelect>().parentNumber = 2;
            scrollRight.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 2)
        {
            // Uses floorPosition for the vinil but transformTopPanel for the panel, so the top
            // side's scene anchor and list anchor have different names.
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flame/Roof/Flame_roof_5", typeof(GameObject)) as GameObject, floorPosition.position, floorPosition.rotation) as GameObject;
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flame/flame_5", typeof(GameObject)) as GameObject, transformTopPanel.position, transformTopPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 2;
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            panel.GetComponent<ButtonSelect>().parentNumber = 3;
            scrollTop.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        // If instanceVinil is, say, 3, no branch runs. No objects are created and no scroll is
        // updated, yet currentVinil still rises, currentButton takes the new number, UpdateButton
        // is called and the number is saved.
        currentButton = currentVinil;
        UpdateButton();
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
    }
    /// <summary>
    /// Flame variant 6, using the Flame_6, flame_6 and Flame_roof_6 prefabs.
    /// </summary>
    public void Flame_6()
    {
        deleteAllVinil = true;
        currentVinil++;
        GameObject vinil;
        GameObject panel;
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flame/Flame_6", typeof(GameObject)) as GameObject, leftPosition.position, leftPosition.rotation) as GameObject;
            // Both Instantiate results are cast with as GameObject. Given a GameObject prefab,
            // Instantiate returns a GameObject, so the cast keeps the object.
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flame/flame_6", typeof(GameObject)) as GameObject, transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;


            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 0;
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            panel.GetComponent<ButtonSelect>().parentNumber = 1;
            scrollLeft.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flame/Flame_6", typeof(GameObject)) as GameObject, rightPosition.position, rightPosition.rotation) as GameObject;
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flame/flame_6", typeof(GameObject)) as GameObject, transformRightPanel.position, transformRightPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            // A right-side vinil always gets startPos 1, whatever variant is spawned.
            vinil.GetComponent<VinilsPosition>().startPos = 1;
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            panel.GetComponent<ButtonSelect>().parentNumber = 2;
            scrollRight.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 2)
        {
            // The top-side vinil prefab differs from the left/right one only by its Roof path. The
            // button reuses flame_6.
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flame/Roof/Flame_roof_6", typeof(GameObject)) as GameObject, floorPosition.position, floorPosition.rotation) as GameObject;
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flame/flame_6", typeof(GameObject)) as GameObject, transformTopPanel.position, transformTopPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 2;
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            panel.GetComponent<ButtonSelect>().parentNumber = 3;
            scrollTop.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        currentButton = currentVinil;
        UpdateButton();
        // The saved value is the latest counter, not the variant number. After spawning variant 6
        // as the twelfth vinil, idButtonVinil holds 12 (or whatever currentVinil reached), never
        // 6.
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
    }
    /// <summary>
    /// Flame variant 7, using the Flame_7, flame_7 and Flame_roof_7 prefabs.
    /// </summary>
    public void Flame_7()
    {
        deleteAllVinil = true;
        // The counter is a field shared by all FlameN methods in this class, so variants draw from
        // one numbering sequence rather than one per variant.
        currentVinil++;
        GameObject vinil;
        GameObject panel;
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flame/Flame_7", typeof(GameObject)) as GameObject, leftPosition.position, leftPosition.rotation) as GameObject;
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flame/flame_7", typeof(GameObject)) as GameObject, transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;


            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 0;
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            panel.GetComponent<ButtonSelect>().parentNumber = 1;
            scrollLeft.UpdateLenght();
            // Vinil names carry no variant or side, so "flag 14" alone does not show whether it is
            // a flame 7 on the left or a roof flame on top.
            vinil.name = "flag " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flame/Flame_7", typeof(GameObject)) as GameObject, rightPosition.position, rightPosition.rotation) as GameObject;
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flame/flame_7", typeof(GameObject)) as GameObject, transformRightPanel.position, transformRightPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 1;
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            panel.GetComponent<ButtonSelect>().parentNumber = 2;
            scrollRight.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 2)
        {
            // Roof variant 7 is placed at the floor anchor's rotation as well as its position.
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flame/Roof/Flame_roof_7", typeof(GameObject)) as GameObject, floorPosition.position, floorPosition.rotation) as GameObject;
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flame/flame_7", typeof(GameObject)) as GameObject, transformTopPanel.position, transformTopPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 2;
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            panel.GetComponent<ButtonSelect>().parentNumber = 3;
            scrollTop.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        currentButton = currentVinil;
        // UpdateButton runs once per call, after the branch, and runs even when no branch matched.
        UpdateButton();
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
    }
    /// <summary>
    /// Flame variant 8, using the Flame_8, flame_8 and Flame_roof_8 prefabs.
    /// </summary>
    public void Flame_8()
    {
        deleteAllVinil = true;
        currentVinil++;
        GameObject vinil;
        GameObject panel;
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flame/Flame_8", typeof(GameObject)) as GameObject, leftPosition.position, leftPosition.rotation) as GameObject;
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flame/flame_8", typeof(GameObject)) as GameObject, transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;


            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            // The left side is startPos 0 and parentNumber 1. Keep these two values aligned with
            // the anchor and scroll used in the same branch.
            vinil.GetComponent<VinilsPosition>().startPos = 0;
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            panel.GetComponent<ButtonSelect>().parentNumber = 1;
            scrollLeft.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flame/Flame_8", typeof(GameObject)) as GameObject, rightPosition.position, rightPosition.rotation) as GameObject;
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flame/flame_8", typeof(GameObject)) as GameObject, transformRightPanel.position, transformRightPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 1;
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            // parentNumber 2 pairs with scrollRight on the next line. Changing one without the
            // other would number a panel for one list while refreshing another.
            panel.GetComponent<ButtonSelect>().parentNumber = 2;
            scrollRight.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 2)
        {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flame/Roof/Flame_roof_8", typeof(GameObject)) as GameObject, floorPosition.position, floorPosition.rotation) as GameObject;
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flame/flame_8", typeof(GameObject)) as GameObject, transformTopPanel.position, transformTopPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 2;
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            panel.GetComponent<ButtonSelect>().parentNumber = 3;
            scrollTop.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        currentButton = currentVinil;
        UpdateButton();
        // Like the other FlameN methods, this overwrites idButtonVinil, so only the most recent
        // spawn's number is kept.
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
    }
    /// <summary>
    /// Flame variant 9, using the Flame_9, flame_9 and Flame_roof_9 prefabs.
    /// </summary>
    public void Flame_9()
    {
        deleteAllVinil = true;
        currentVinil++;
        GameObject vinil;
        GameObject panel;
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flame/Flame_9", typeof(GameObject)) as GameObject, leftPosition.position, leftPosition.rotation) as GameObject;
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flame/flame_9", typeof(GameObject)) as GameObject, transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;


            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 0;
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            panel.GetComponent<ButtonSelect>().parentNumber = 1;
            scrollLeft.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            // Right-side spawn for variant 9 at the right anchor, with startPos 1 and parentNumber
            // 2.
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flame/Flame_9", typeof(GameObject)) as GameObject, rightPosition.position, rightPosition.rotation) as GameObject;
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flame/flame_9", typeof(GameObject)) as GameObject, transformRightPanel.position, transformRightPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 1;
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            panel.GetComponent<ButtonSelect>().parentNumber = 2;
            scrollRight.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 2)
        {
            // The top branch spawns at floorPosition and calls scrollTop, keeping the floor
            // anchor, the top panel anchor and parentNumber 3 together.
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flame/Roof/Flame_roof_9", typeof(GameObject)) as GameObject, floorPosition.position, floorPosition.rotation) as GameObject;
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flame/flame_9", typeof(GameObject)) as GameObject, transformTopPanel.position, transformTopPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 2;
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            panel.GetComponent<ButtonSelect>().parentNumber = 3;
            scrollTop.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        currentButton = currentVinil;
        UpdateButton();
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
    }
    /// <summary>
    /// Flame variant 10, the last in this group, using the Flame_10, flame_10 and Flame_roof_10
    /// prefabs. Its two-digit suffix appears in all three paths the same way as the one-digit
    /// suffixes.
    /// </summary>
    public void Flame_10()
    {
        deleteAllVinil = true;
        // With currentVinil at 0 on entry, the first vinil spawned is numbered 1, so no spawned
        // vinil ever gets number 0.
        currentVinil++;
        GameObject vinil;
        GameObject panel;
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flame/Flame_10", typeof(GameObject)) as GameObject, leftPosition.position, leftPosition.rotation) as GameObject;
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flame/flame_10", typeof(GameObject)) as GameObject, transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;


            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 0;
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            panel.GetComponent<ButtonSelect>().parentNumber = 1;
            scrollLeft.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flame/Flame_10", typeof(GameObject)) as GameObject, rightPosition.position, rightPosition.rotation) as GameObject;
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flame/flame_10", typeof(GameObject)) as GameObject, transformRightPanel.position, transformRightPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 1;
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            panel.GetComponent<ButtonSelect>().parentNumber = 2;
            scrollRight.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 2)
        {
            // The path is Flame_roof_10, and the panel below still uses the shared flame_10
            // button.
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flame/Roof/Flame_roof_10", typeof(GameObject)) as GameObject, floorPosition.position, floorPosition.rotation) as GameObject;
            panel = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flame/flame_10", typeof(GameObject)) as GameObject, transformTopPanel.position, transformTopPanel.rotation) as GameObject;

            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 2;
            panel.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            panel.GetComponent<ButtonSelect>().parentNumber = 3;
            scrollTop.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        // After this, currentButton and currentVinil hold the same value until other code changes
        // either one.
        currentButton = currentVinil;
        UpdateButton();
        // This completes the call. The saved number matches the number given to the vinil, its
        // panel and its name in whichever branch ran.
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
    }
}
