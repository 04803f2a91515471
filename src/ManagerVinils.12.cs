/*
 * Each public method adds wing vinyl N (3 through 10): it puts a scene object and a matching list
 * button on the side chosen by the static ButtonVilnilManager.instanceVinil. Every method runs the
 * same steps in the same order. It raises deleteAllVinil, advances the shared currentVinil
 * counter, and instantiates the scene object and its button. It then stamps both with the new
 * number, refreshes that side's scroll list and renames the scene object. Finally it makes the
 * number the current button, calls UpdateButton and stores the number in PlayerPrefs. Both objects
 * read the counter after the increment, so they always receive the same number.
 */
using UnityEngine;

public partial class ManagerVinils : MonoBehaviour
{
	/// <summary>
	/// Adds wing vinyl 3. Side 0 uses the left spawn point and the left panel, and side 1 uses the
	/// right ones. Side 2 places the roof variant at the floor point with the top panel. The state
	/// this changes is currentVinil, currentButton, deleteAllVinil and the idButtonVinil
	/// preference.
	/// </summary>
	public void Wing_3()
	{
        // Set before anything is created, so the flag is already true even if a later load or
        // GetComponent call throws partway through.
        deleteAllVinil = true;
        // Incrementing first means the new objects never receive the previous vinyl's number;
        // starting from 0, the first vinyl added gets 1.
        currentVinil++;
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            // Resources.Load yields null for a missing path, and Instantiate then throws, so none
            // of the lines below run.
            GameObject bt = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/wing/Wing_3", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
            GameObject btm = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/wing/wing_3", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
            // The scene vinyl and its button get the same counter value; this shared number is the
            // only link these lines create between the two objects.
            bt.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            // startPos records the side the vinyl was spawned on, matching the left spawn point
            // used above.
            bt.GetComponent<VinilsPosition>().startPos = VinilsPosition.StartPos.left;
            btm.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            btm.GetComponent<ButtonSelect>().parentNumber = ButtonSelect.ParentNumber.leftPanel;
            // Called after the button is instantiated, so the left list is refreshed with the new
            // button already in the scene.
            scrollLeft.UpdateLenght();
            // Renaming is the last step of the branch. With currentVinil at 7 the object becomes
            // "tile 7", replacing the "(Clone)" name that Instantiate gives.
            bt.name = "tile " + currentVinil;
        }

        if (ButtonVilnilManager.instanceVinil == 1)
        {
            GameObject bt = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/wing/Wing_3", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
            GameObject btm = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/wing/wing_3", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
            bt.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            bt.GetComponent<VinilsPosition>().startPos = VinilsPosition.StartPos.right;
            btm.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            btm.GetComponent<ButtonSelect>().parentNumber = ButtonSelect.ParentNumber.rightPanel;
            scrollRight.UpdateLenght();
            bt.name = "tile " + currentVinil;
        }

        if (ButtonVilnilManager.instanceVinil == 2)
        {
            GameObject bt = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/wing/Roof/Wing_roof_3", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
            GameObject btm = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/wing/wing_3", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
            bt.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            bt.GetComponent<VinilsPosition>().startPos = VinilsPosition.StartPos.top;
            btm.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            btm.GetComponent<ButtonSelect>().parentNumber = ButtonSelect.ParentNumber.topPanel;
            scrollTop.UpdateLenght();
            bt.name = "tile " + currentVinil;
        }
        // Makes the vinyl just added the selected one before UpdateButton runs, so UpdateButton
        // sees the new number.
        currentButton = currentVinil;
        UpdateButton();
        // Stores the latest number under idButtonVinil. PlayerPrefs.Save is not called here, so
        // Unity writes the value to disk when it next saves preferences, such as on application
        // quit.
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
	}

	/// <summary>
	/// Adds wing vinyl 4. Worked trace: with currentVinil at 4 and instanceVinil 1, the counter
	/// becomes 5 and Wing_4 appears at rightPosition. Its button is created at transformRightPanel
	/// with currentNumber 5 and parentNumber rightPanel. The scene object is named "tile 5", and 5
	/// becomes both currentButton and the saved idButtonVinil.
	/// </summary>
	public void Wing_4()
	{
        deleteAllVinil = true;
        currentVinil++;
        // instanceVinil is read from the static field at each check. A value other than 0, 1 or 2
        // matches no branch: no objects are created, but the counter, currentButton and the
        // preference below still change.
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            GameObject bt = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/wing/Wing_4", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
            GameObject btm = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/wing/wing_4", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
            // GetComponent is called separately for each field. If the prefab has no
            // VinilsPosition component, the access throws a NullReferenceException after the
            // counter has already been incremented.
            bt.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            bt.GetComponent<VinilsPosition>().startPos = VinilsPosition.StartPos.left;
            btm.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            btm.GetComponent<ButtonSelect>().parentNumber = ButtonSelect.ParentNumber.leftPanel;
            scrollLeft.UpdateLenght();
            bt.name = "tile " + currentVinil;
        }

        if (ButtonVilnilManager.instanceVinil == 1)
        {
            GameObject bt = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/wing/Wing_4", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
            // The button prefab is a different asset from the scene prefab (UiButton folder,
            // lowercase name). No parent is passed to Instantiate, so the button takes the right
            // panel transform's position and rotation at the scene root.
            GameObject btm = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/wing/wing_4", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
            bt.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            bt.GetComponent<VinilsPosition>().startPos = VinilsPosition.StartPos.right;
            btm.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            btm.GetComponent<ButtonSelect>().parentNumber = ButtonSelect.ParentNumber.rightPanel;
            // Only the right list is refreshed; this branch leaves the left and top lists
            // untouched.
            scrollRight.UpdateLenght();
            bt.name = "tile " + currentVinil;
        }

        if (ButtonVilnilManager.instanceVinil == 2)
        {
            GameObject bt = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/wing/Roof/Wing_roof_4", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
            GameObject btm = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/wing/wing_4", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
            bt.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            bt.GetComponent<VinilsPosition>().startPos = VinilsPosition.StartPos.top;
            btm.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            btm.GetComponent<ButtonSelect>().parentNumber = ButtonSelect.ParentNumber.topPanel;
            scrollTop.UpdateLenght();
            bt.name = "tile " + currentVinil;
        }
        // Assigned on every path through the method, including when no side branch matched.
        currentButton = currentVinil;
        UpdateButton();
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
	}

	/// <summary>
	/// Adds wing vinyl 5. For side 2 it loads the Roof variant Wing_roof_5 instead of Wing_5, while
	/// the button prefab stays wing_5 for all three sides.
	/// </summary>
	public void Wing_5()
	{
        deleteAllVinil = true;
        currentVinil++;
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            GameObject bt = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/wing/Wing_5", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
            GameObject btm = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/wing/wing_5", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
            bt.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            bt.GetComponent<VinilsPosition>().startPos = VinilsPosition.StartPos.left;
            btm.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            btm.GetComponent<ButtonSelect>().parentNumber = ButtonSelect.ParentNumber.leftPanel;
            scrollLeft.UpdateLenght();
            bt.name = "tile " + currentVinil;
        }

        if (ButtonVilnilManager.instanceVinil == 1)
        {
            GameObject bt = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/wing/Wing_5", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
            GameObject btm = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/wing/wing_5", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
            bt.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            bt.GetComponent<VinilsPosition>().startPos = VinilsPosition.StartPos.right;
            btm.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            btm.GetComponent<ButtonSelect>().parentNumber = ButtonSelect.ParentNumber.rightPanel;
            scrollRight.UpdateLenght();
            bt.name = "tile " + currentVinil;
        }

        // This is the only branch whose scene prefab path differs from the other two; all three
        // branches share the same button prefab path.
        if (ButtonVilnilManager.instanceVinil == 2)
        {
            // The object is spawned at floorPosition, yet it is tagged with startPos top and
            // paired with the top panel below.
            GameObject bt = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/wing/Roof/Wing_roof_5", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
            GameObject btm = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/wing/wing_5", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
            bt.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            // The top value pairs with ParentNumber.topPanel on the button, so the vinyl and its
            // button are assigned to the same side.
            bt.GetComponent<VinilsPosition>().startPos = VinilsPosition.StartPos.top;
            btm.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            btm.GetComponent<ButtonSelect>().parentNumber = ButtonSelect.ParentNumber.topPanel;
            // Refreshes the top list for the button just added at transformTopPanel.
            scrollTop.UpdateLenght();
            bt.name = "tile " + currentVinil;
        }
        currentButton = currentVinil;
        // UpdateButton is called once per add, after currentButton changes, whichever side
        // received the vinyl.
        UpdateButton();
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
	}

	/// <summary>
	/// Adds wing vinyl 6, using the Wing_6 scene prefab for the left and right sides and
	/// Wing_roof_6 for side 2.
	/// </summary>
	public void Wing_6()
	{
        // This flag is set to true on every call, and none of these methods sets it back to false.
        deleteAllVinil = true;
        currentVinil++;
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            // Passing typeof(GameObject) limits Resources.Load to a GameObject asset at that path.
            // The clone Instantiate returns is then cast with "as GameObject".
            GameObject bt = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/wing/Wing_6", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
            GameObject btm = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/wing/wing_6", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
            bt.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            bt.GetComponent<VinilsPosition>().startPos = VinilsPosition.StartPos.left;
            btm.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            btm.GetComponent<ButtonSelect>().parentNumber = ButtonSelect.ParentNumber.leftPanel;
            scrollLeft.UpdateLenght();
            // The name uses the number after the increment. Because all these methods share the
            // counter, successive adds produce "tile 1", "tile 2" and so on, whichever wing was
            // chosen.
            bt.name = "tile " + currentVinil;
        }

        if (ButtonVilnilManager.instanceVinil == 1)
        {
            // Same wing prefab as the left branch; only the spawn transform and the side tags
            // differ.
            GameObject bt = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/wing/Wing_6", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
            GameObject btm = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/wing/wing_6", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
            bt.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            bt.GetComponent<VinilsPosition>().startPos = VinilsPosition.StartPos.right;
            btm.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            btm.GetComponent<ButtonSelect>().parentNumber = ButtonSelect.ParentNumber.rightPanel;
            scrollRight.UpdateLenght();
            bt.name = "tile " + currentVinil;
        }

        if (ButtonVilnilManager.instanceVinil == 2)
        {
            GameObject bt = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/wing/Roof/Wing_roof_6", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
            GameObject btm = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/wing/wing_6", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
            bt.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            bt.GetComponent<VinilsPosition>().startPos = VinilsPosition.StartPos.top;
            btm.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            btm.GetComponent<ButtonSelect>().parentNumber = ButtonSelect.ParentNumber.topPanel;
            scrollTop.UpdateLenght();
            bt.name = "tile " + currentVinil;
        }
        currentButton = currentVinil;
        UpdateButton();
        // The value saved here is the same one just given to currentButton and to both new
        // objects.
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
	}

	/// <summary>
	/// Adds wing vinyl 7. Apart from the prefab names, its body matches the other wing methods step
	/// for step, so a change to the spawn steps has to be repeated in each of them.
	/// </summary>
	public void Wing_7()
	{
        deleteAllVinil = true;
        currentVinil++;
        // The three side checks are separate if statements against the same static value, not an
        // else-if chain.
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            GameObject bt = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/wing/Wing_7", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
            GameObject btm = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/wing/wing_7", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
            bt.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            bt.GetComponent<VinilsPosition>().startPos = VinilsPosition.StartPos.left;
            btm.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            btm.GetComponent<ButtonSelect>().parentNumber = ButtonSelect.ParentNumber.leftPanel;
            scrollLeft.UpdateLenght();
            // The name is assigned after UpdateLenght on the left list, so the object still has
            // its "(Clone)" name while that call runs.
            bt.name = "tile " + currentVinil;
        }

        if (ButtonVilnilManager.instanceVinil == 1)
        {
            GameObject bt = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/wing/Wing_7", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
            GameObject btm = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/wing/wing_7", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
            bt.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            bt.GetComponent<VinilsPosition>().startPos = VinilsPosition.StartPos.right;
            btm.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            btm.GetComponent<ButtonSelect>().parentNumber = ButtonSelect.ParentNumber.rightPanel;
            scrollRight.UpdateLenght();
            // Same naming rule as the other branches: "tile " followed by the current counter
            // value.
            bt.name = "tile " + currentVinil;
        }

        if (ButtonVilnilManager.instanceVinil == 2)
        {
            GameObject bt = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/wing/Roof/Wing_roof_7", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
            GameObject btm = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/wing/wing_7", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
            bt.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            bt.GetComponent<VinilsPosition>().startPos = VinilsPosition.StartPos.top;
            btm.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            btm.GetComponent<ButtonSelect>().parentNumber = ButtonSelect.ParentNumber.topPanel;
            scrollTop.UpdateLenght();
            bt.name = "tile " + currentVinil;
        }
        // This line is reached only if every instantiation and component lookup above succeeded.
        currentButton = currentVinil;
        UpdateButton();
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
	}

	/// <summary>
	/// Adds wing vinyl 8 on the side chosen by instanceVinil, with the roof variant Wing_roof_8 for
	/// side 2.
	/// </summary>
	public void Wing_8()
	{
        deleteAllVinil = true;
        currentVinil++;
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            GameObject bt = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/wing/Wing_8", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
            GameObject btm = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/wing/wing_8", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
            bt.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            bt.GetComponent<VinilsPosition>().startPos = VinilsPosition.StartPos.left;
            btm.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            btm.GetComponent<ButtonSelect>().parentNumber = ButtonSelect.ParentNumber.leftPanel;
            scrollLeft.UpdateLenght();
            bt.name = "tile " + currentVinil;
        }
        // Directly follows the left branch; when instanceVinil is 1, the left branch above created
        // nothing.
        if (ButtonVilnilManager.instanceVinil == 1)
        {
            GameObject bt = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/wing/Wing_8", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
            GameObject btm = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/wing/wing_8", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
            bt.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            bt.GetComponent<VinilsPosition>().startPos = VinilsPosition.StartPos.right;
            btm.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            btm.GetComponent<ButtonSelect>().parentNumber = ButtonSelect.ParentNumber.rightPanel;
            scrollRight.UpdateLenght();
            bt.name = "tile " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 2)
        {
            // If the roof asset for wing 8 is missing, the method stops here. The scrollTop
            // refresh, the currentButton assignment and the save then do not run, but the counter
            // has already advanced.
            GameObject bt = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/wing/Roof/Wing_roof_8", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
            GameObject btm = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/wing/wing_8", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
            bt.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            bt.GetComponent<VinilsPosition>().startPos = VinilsPosition.StartPos.top;
            btm.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            btm.GetComponent<ButtonSelect>().parentNumber = ButtonSelect.ParentNumber.topPanel;
            scrollTop.UpdateLenght();
            bt.name = "tile " + currentVinil;
        }
        // currentButton ends up equal to currentVinil, whichever side branch ran.
        currentButton = currentVinil;
        UpdateButton();
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
	}

	/// <summary>
	/// Adds wing vinyl 9 in the same order of steps, with Wing_9 for the left and right sides and
	/// Wing_roof_9 for side 2.
	/// </summary>
	public void Wing_9()
	{
        deleteAllVinil = true;
        currentVinil++;
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            GameObject bt = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/wing/Wing_9", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
            GameObject btm = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/wing/wing_9", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
            bt.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            bt.GetComponent<VinilsPosition>().startPos = VinilsPosition.StartPos.left;
            btm.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            btm.GetComponent<ButtonSelect>().parentNumber = ButtonSelect.ParentNumber.leftPanel;
            // The left list is refreshed only after the button carries its currentNumber and
            // parentNumber.
            scrollLeft.UpdateLenght();
            bt.name = "tile " + currentVinil;
        }

        if (ButtonVilnilManager.instanceVinil == 1)
        {
            GameObject bt = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/wing/Wing_9", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
            GameObject btm = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/wing/wing_9", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
            bt.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            bt.GetComponent<VinilsPosition>().startPos = VinilsPosition.StartPos.right;
            btm.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            btm.GetComponent<ButtonSelect>().parentNumber = ButtonSelect.ParentNumber.rightPanel;
            scrollRight.UpdateLenght();
            bt.name = "tile " + currentVinil;
        }

        if (ButtonVilnilManager.instanceVinil == 2)
        {
            // Only the folder and file name differ from the left and right branches; the side tags
            // come from the top values below.
            GameObject bt = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/wing/Roof/Wing_roof_9", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
            GameObject btm = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/wing/wing_9", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
            bt.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            bt.GetComponent<VinilsPosition>().startPos = VinilsPosition.StartPos.top;
            btm.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            btm.GetComponent<ButtonSelect>().parentNumber = ButtonSelect.ParentNumber.topPanel;
            scrollTop.UpdateLenght();
            bt.name = "tile " + currentVinil;
        }
        currentButton = currentVinil;
        UpdateButton();
        // With currentVinil at 9 after the increment, 9 is stored under idButtonVinil, replacing
        // the number stored by the previous add.
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
	}

	/// <summary>
	/// Adds wing vinyl 10, the highest-numbered wing here. Every path uses the suffix 10, for
	/// example Wing_roof_10 on side 2 and wing_10 for the button.
	/// </summary>
	public void Wing_10()
	{
        deleteAllVinil = true;
        // The counter has no upper bound here; each call adds one, however many vinyls already
        // exist.
        currentVinil++;
        if (ButtonVilnilManager.instanceVinil == 0)
        {
            GameObject bt = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/wing/Wing_10", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
            GameObject btm = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/wing/wing_10", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
            bt.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            bt.GetComponent<VinilsPosition>().startPos = VinilsPosition.StartPos.left;
            btm.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            btm.GetComponent<ButtonSelect>().parentNumber = ButtonSelect.ParentNumber.leftPanel;
            scrollLeft.UpdateLenght();
            bt.name = "tile " + currentVinil;
        }

        if (ButtonVilnilManager.instanceVinil == 1)
        {
            GameObject bt = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/wing/Wing_10", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
            GameObject btm = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/wing/wing_10", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
            bt.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            bt.GetComponent<VinilsPosition>().startPos = VinilsPosition.StartPos.right;
            btm.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            btm.GetComponent<ButtonSelect>().parentNumber = ButtonSelect.ParentNumber.rightPanel;
            scrollRight.UpdateLenght();
            bt.name = "tile " + currentVinil;
        }

        if (ButtonVilnilManager.instanceVinil == 2)
        {
            // Roof variant for wing 10, spawned at floorPosition and paired with the top panel.
            GameObject bt = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/wing/Roof/Wing_roof_10", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
            GameObject btm = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/wing/wing_10", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
            bt.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            bt.GetComponent<VinilsPosition>().startPos = VinilsPosition.StartPos.top;
            btm.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            btm.GetComponent<ButtonSelect>().parentNumber = ButtonSelect.ParentNumber.topPanel;
            scrollTop.UpdateLenght();
            bt.name = "tile " + currentVinil;
        }
        currentButton = currentVinil;
        UpdateButton();
        // After this line the saved preference, currentButton and the new scene object's name all
        // hold the same number.
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
	}
}
