/*
 * Spawns numbered vinyl decals onto whichever surface ButtonVilnilManager.instanceVinil selects,
 * with one public method for each digit shape from 3 to 10, and pairs each decal with a UI button.
 * Every method follows the same path: raise the shared currentVinil counter, then instantiate the
 * surface prefab and the button prefab at that surface's transforms. It then stamps both with the
 * new counter value so they refer to each other, refreshes that surface's scroll list, makes the
 * new entry the current button and persists the counter. The left and right surfaces use the plain
 * number prefabs, the floor uses the Roof variants, and the button prefab is the same for all
 * three. Index 0 is left, 1 right and 2 floor; any other value creates nothing but still advances
 * and saves the counter.
 */
using UnityEngine;

public partial class ManagerVinils : MonoBehaviour
{
	/// <summary>
	/// Adds the digit 3 decal and its button. currentVinil is raised before anything is created, so
	/// the decal's vinilNumber and the button's currentNumber both get the new value (7 becomes 8
	/// for both), and that shared value is what links the pair.
	/// </summary>
	public void Number_3 ()
	{
		// Set on every call, even when instanceVinil matches no surface and nothing is spawned.
		deleteAllVinil = true;
		currentVinil++;

		// Declared without a value; each surface branch assigns both before using them, and
		// nothing reads them after the branches.
		GameObject gmTemp;
		GameObject gmTemp2;

		// Left Facade
		if (ButtonVilnilManager.instanceVinil == 0) {
			// Resources.Load returns null when no asset exists at this path, and Instantiate then
			// throws, so the path must match a prefab inside a Resources folder. The as cast
			// yields null rather than throwing if the loaded object is not a GameObject.
			gmTemp = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/number/Number_3", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
			// The button is placed at the left panel's world position and rotation; this call
			// gives it no parent.
			gmTemp2 = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/number/number_3", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
		
			// GetComponent is looked up again for each assignment; if the prefab has no
			// VinilsPosition the lookup returns null and the assignment throws.
			gmTemp.GetComponent <VinilsPosition> ().vinilNumber = currentVinil;
			// startPos records the surface index: 0 here, 1 in the right branch, 2 in the floor
			// branch.
			gmTemp.GetComponent <VinilsPosition> ().startPos = 0;
			gmTemp2.GetComponent <ButtonSelect> ().currentNumber = currentVinil;
			// parentNumber is startPos plus one in every branch of every method here: 1 left, 2
			// right, 3 floor.
			gmTemp2.GetComponent <ButtonSelect> ().parentNumber = 1;
			// Runs after the button is instantiated, so the new button already exists in the scene
			// when the left scroll list is refreshed.
			scrollLeft.UpdateLenght ();
			// The name uses the counter, not the digit, so a digit 3 decal spawned as the fifth
			// vinyl is named "number 5".
			gmTemp.name = "number " + currentVinil;
		}

		// Right Facade
		if (ButtonVilnilManager.instanceVinil == 1) {
			gmTemp = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/number/Number_3", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
			gmTemp2 = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/number/number_3", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;

			gmTemp.GetComponent <VinilsPosition> ().vinilNumber = currentVinil;
			gmTemp.GetComponent <VinilsPosition> ().startPos = 1;
			gmTemp2.GetComponent <ButtonSelect> ().currentNumber = currentVinil;
			gmTemp2.GetComponent <ButtonSelect> ().parentNumber = 2;
			scrollRight.UpdateLenght ();
			gmTemp.name = "number " + currentVinil;
		}

		// Floor Facade
		if (ButtonVilnilManager.instanceVinil == 2) {
			// The floor uses the Roof variant of the decal prefab at floorPosition, and its button
			// goes to the top panel with the shared number_3 button prefab.
			gmTemp = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/number/Roof/Number_roof_3", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
			gmTemp2 = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/number/number_3", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
					
			gmTemp.GetComponent <VinilsPosition> ().vinilNumber = currentVinil;
			gmTemp.GetComponent <VinilsPosition> ().startPos = 2;
			gmTemp2.GetComponent <ButtonSelect> ().currentNumber = currentVinil;
			gmTemp2.GetComponent <ButtonSelect> ().parentNumber = 3;
			// The floor's buttons are listed in scrollTop, not in a floor-named list.
			scrollTop.UpdateLenght ();
			gmTemp.name = "number " + currentVinil;
		}

		// Set after the spawn branch, so it already holds the new id when UpdateButton runs. With
		// an unmatched index it points at an id that has no objects.
		currentButton = currentVinil;
		UpdateButton ();
		// Stores the latest id under idButtonVinil. Unity keeps PlayerPrefs changes in memory
		// until PlayerPrefs.Save or a normal quit writes them out.
		PlayerPrefs.SetInt ("idButtonVinil", currentVinil);
	}

	/// <summary>
	/// Same sequence as Number_3 with the digit 4 prefabs; only the resource paths differ.
	/// </summary>
	public void Number_4 ()
	{
		deleteAllVinil = true;
		// All the Number methods share this field, so calling Number_3 and then Number_4 gives
		// consecutive ids, for example 8 then 9.
		currentVinil++;
		
		GameObject gmTemp;
		GameObject gmTemp2;
		
		// Left Facade
		if (ButtonVilnilManager.instanceVinil == 0) {
			gmTemp = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/number/Number_4", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
			gmTemp2 = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/number/number_4", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
			
			gmTemp.GetComponent <VinilsPosition> ().vinilNumber = currentVinil;
			gmTemp.GetComponent <VinilsPosition> ().startPos = 0;
			// Matching the button's currentNumber to the decal's vinilNumber is what ties this
			// button to the decal just spawned.
			gmTemp2.GetComponent <ButtonSelect> ().currentNumber = currentVinil;
			gmTemp2.GetComponent <ButtonSelect> ().parentNumber = 1;
			scrollLeft.UpdateLenght ();
			gmTemp.name = "number " + currentVinil;
		}
		
		// Right Facade
		if (ButtonVilnilManager.instanceVinil == 1) {
			// Right branch: the decal goes to rightPosition, the button to transformRightPanel,
			// and scrollRight is refreshed.
			gmTemp = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/number/Number_4", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
			gmTemp2 = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/number/number_4", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
			
			gmTemp.GetComponent <VinilsPosition> ().vinilNumber = currentVinil;
			gmTemp.GetComponent <VinilsPosition> ().startPos = 1;
			gmTemp2.GetComponent <ButtonSelect> ().currentNumber = currentVinil;
			gmTemp2.GetComponent <ButtonSelect> ().parentNumber = 2;
			scrollRight.UpdateLenght ();
			gmTemp.name = "number " + currentVinil;
		}
		
		// Floor Facade
		if (ButtonVilnilManager.instanceVinil == 2) {
			// Only the floor branch reads from the Roof folder; its file name adds "roof" before
			// the digit.
			gmTemp = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/number/Roof/Number_roof_4", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
			gmTemp2 = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/number/number_4", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
			
			gmTemp.GetComponent <VinilsPosition> ().vinilNumber = currentVinil;
			gmTemp.GetComponent <VinilsPosition> ().startPos = 2;
			gmTemp2.GetComponent <ButtonSelect> ().currentNumber = currentVinil;
			gmTemp2.GetComponent <ButtonSelect> ().parentNumber = 3;
			scrollTop.UpdateLenght ();
			gmTemp.name = "number " + currentVinil;
		}
		
		// currentButton and currentVinil are equal after every call, whichever branch ran.
		currentButton = currentVinil;
		UpdateButton ();
		PlayerPrefs.SetInt ("idButtonVinil", currentVinil);
	}

	/// <summary>
	/// Digit 5 version of the same sequence; the spawned objects differ from Number_4 only in
	/// shape.
	/// </summary>
	public void Number_5 ()
	{
		deleteAllVinil = true;
		// The increment happens even if a Resources.Load below fails and throws, so that id is
		// skipped on the next call.
		currentVinil++;
		
		GameObject gmTemp;
		GameObject gmTemp2;
		
		// Left Facade
		if (ButtonVilnilManager.instanceVinil == 0) {
			// Both prefabs are loaded again from Resources on each call; nothing here caches them
			// between calls.
			gmTemp = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/number/Number_5", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
			gmTemp2 = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/number/number_5", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
			
			gmTemp.GetComponent <VinilsPosition> ().vinilNumber = currentVinil;
			gmTemp.GetComponent <VinilsPosition> ().startPos = 0;
			gmTemp2.GetComponent <ButtonSelect> ().currentNumber = currentVinil;
			// A parentNumber of 1 marks this button as belonging to the left list, matching the
			// scrollLeft refresh below.
			gmTemp2.GetComponent <ButtonSelect> ().parentNumber = 1;
			scrollLeft.UpdateLenght ();
			gmTemp.name = "number " + currentVinil;
		}
		
		// Right Facade
		if (ButtonVilnilManager.instanceVinil == 1) {
			gmTemp = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/number/Number_5", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
			gmTemp2 = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/number/number_5", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
			
			gmTemp.GetComponent <VinilsPosition> ().vinilNumber = currentVinil;
			gmTemp.GetComponent <VinilsPosition> ().startPos = 1;
			gmTemp2.GetComponent <ButtonSelect> ().currentNumber = currentVinil;
			gmTemp2.GetComponent <ButtonSelect> ().parentNumber = 2;
			scrollRight.UpdateLenght ();
			gmTemp.name = "number " + currentVinil;
		}
		
		// Floor Facade
		if (ButtonVilnilManager.instanceVinil == 2) {
			// A missing Number_roof_5 asset would break only the floor case; the two side branches
			// load a different path.
			gmTemp = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/number/Roof/Number_roof_5", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
			gmTemp2 = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/number/number_5", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
			
			gmTemp.GetComponent <VinilsPosition> ().vinilNumber = currentVinil;
			gmTemp.GetComponent <VinilsPosition> ().startPos = 2;
			gmTemp2.GetComponent <ButtonSelect> ().currentNumber = currentVinil;
			gmTemp2.GetComponent <ButtonSelect> ().parentNumber = 3;
			scrollTop.UpdateLenght ();
			gmTemp.name = "number " + currentVinil;
		}
		
		currentButton = currentVinil;
		UpdateButton ();
		// The value written is the counter, not the digit, so the key says nothing about which
		// shape was last added.
		PlayerPrefs.SetInt ("idButtonVinil", currentVinil);
	}

	/// <summary>
	/// Digit 6 version; the per-surface values are unchanged: startPos 0, 1, 2 and parentNumber 1,
	/// 2, 3.
	/// </summary>
	public void Number_6 ()
	{
		deleteAllVinil = true;
		// Incremented before either object is created, so neither object ever carries the previous
		// id.
		currentVinil++;
		
		GameObject gmTemp;
		GameObject gmTemp2;
		
		// Left Facade
		if (ButtonVilnilManager.instanceVinil == 0) {
			gmTemp = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/number/Number_6", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
			gmTemp2 = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/number/number_6", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
			
			// vinilNumber is set straight after Instantiate, before the scroll refresh and
			// renaming that follow.
			gmTemp.GetComponent <VinilsPosition> ().vinilNumber = currentVinil;
			gmTemp.GetComponent <VinilsPosition> ().startPos = 0;
			gmTemp2.GetComponent <ButtonSelect> ().currentNumber = currentVinil;
			gmTemp2.GetComponent <ButtonSelect> ().parentNumber = 1;
			scrollLeft.UpdateLenght ();
			gmTemp.name = "number " + currentVinil;
		}
		
		// Right Facade
		if (ButtonVilnilManager.instanceVinil == 1) {
			gmTemp = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/number/Number_6", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
			gmTemp2 = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/number/number_6", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
			
			gmTemp.GetComponent <VinilsPosition> ().vinilNumber = currentVinil;
			gmTemp.GetComponent <VinilsPosition> ().startPos = 1;
			gmTemp2.GetComponent <ButtonSelect> ().currentNumber = currentVinil;
			gmTemp2.GetComponent <ButtonSelect> ().parentNumber = 2;
			// Refreshing only scrollRight leaves the left and top lists as they were.
			scrollRight.UpdateLenght ();
			gmTemp.name = "number " + currentVinil;
		}
		
		// Floor Facade
		if (ButtonVilnilManager.instanceVinil == 2) {
			// The floor decal gets floorPosition's rotation, which is separate from the side
			// transforms.
			gmTemp = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/number/Roof/Number_roof_6", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
			gmTemp2 = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/number/number_6", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
			
			gmTemp.GetComponent <VinilsPosition> ().vinilNumber = currentVinil;
			gmTemp.GetComponent <VinilsPosition> ().startPos = 2;
			gmTemp2.GetComponent <ButtonSelect> ().currentNumber = currentVinil;
			gmTemp2.GetComponent <ButtonSelect> ().parentNumber = 3;
			scrollTop.UpdateLenght ();
			gmTemp.name = "number " + currentVinil;
		}
		
		currentButton = currentVinil;
		UpdateButton ();
		// Persisted on every call, including calls where instanceVinil matched no surface.
		PlayerPrefs.SetInt ("idButtonVinil", currentVinil);
	}

	/// <summary>
	/// Digit 7 version of the sequence.
	/// </summary>
	public void Number_7 ()
	{
		deleteAllVinil = true;
		currentVinil++;
		
		GameObject gmTemp;
		GameObject gmTemp2;
		
		// Left Facade
		if (ButtonVilnilManager.instanceVinil == 0) {
			gmTemp = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/number/Number_7", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
			// The UI button prefab comes from the UiButton folder, not the number folder used for
			// the decal.
			gmTemp2 = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/number/number_7", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
			
			gmTemp.GetComponent <VinilsPosition> ().vinilNumber = currentVinil;
			gmTemp.GetComponent <VinilsPosition> ().startPos = 0;
			gmTemp2.GetComponent <ButtonSelect> ().currentNumber = currentVinil;
			gmTemp2.GetComponent <ButtonSelect> ().parentNumber = 1;
			scrollLeft.UpdateLenght ();
			// Renaming happens last in the branch, so during the earlier steps the object still
			// has the default name Instantiate gives a clone.
			gmTemp.name = "number " + currentVinil;
		}
		
		// Right Facade
		if (ButtonVilnilManager.instanceVinil == 1) {
			gmTemp = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/number/Number_7", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
			gmTemp2 = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/number/number_7", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
			
			gmTemp.GetComponent <VinilsPosition> ().vinilNumber = currentVinil;
			gmTemp.GetComponent <VinilsPosition> ().startPos = 1;
			gmTemp2.GetComponent <ButtonSelect> ().currentNumber = currentVinil;
			gmTemp2.GetComponent <ButtonSelect> ().parentNumber = 2;
			scrollRight.UpdateLenght ();
			gmTemp.name = "number " + currentVinil;
		}
		
		// Floor Facade
		if (ButtonVilnilManager.instanceVinil == 2) {
			// Roof decal for the floor at floorPosition; the button and list are the top ones.
			gmTemp = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/number/Roof/Number_roof_7", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
			gmTemp2 = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/number/number_7", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
			
			gmTemp.GetComponent <VinilsPosition> ().vinilNumber = currentVinil;
			gmTemp.GetComponent <VinilsPosition> ().startPos = 2;
			gmTemp2.GetComponent <ButtonSelect> ().currentNumber = currentVinil;
			gmTemp2.GetComponent <ButtonSelect> ().parentNumber = 3;
			scrollTop.UpdateLenght ();
			gmTemp.name = "number " + currentVinil;
		}
		
		// currentButton now names the decal created just above, so UpdateButton works with the new
		// entry.
		currentButton = currentVinil;
		UpdateButton ();
		PlayerPrefs.SetInt ("idButtonVinil", currentVinil);
	}

	/// <summary>
	/// Digit 8 version; as in each method here, the three surface branches differ only in
	/// transforms, indices, scroll list and, for the floor, the Roof prefab.
	/// </summary>
	public void Number_8 ()
	{
		deleteAllVinil = true;
		// Nothing here checks how many vinyls already exist; every call adds one more id.
		currentVinil++;
		
		GameObject gmTemp;
		GameObject gmTemp2;
		
		// Left Facade
		if (ButtonVilnilManager.instanceVinil == 0) {
			gmTemp = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/number/Number_8", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
			gmTemp2 = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/number/number_8", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
			
			gmTemp.GetComponent <VinilsPosition> ().vinilNumber = currentVinil;
			gmTemp.GetComponent <VinilsPosition> ().startPos = 0;
			gmTemp2.GetComponent <ButtonSelect> ().currentNumber = currentVinil;
			gmTemp2.GetComponent <ButtonSelect> ().parentNumber = 1;
			// Called once per spawn, so adding several decals in a row refreshes the left list
			// once per decal.
			scrollLeft.UpdateLenght ();
			gmTemp.name = "number " + currentVinil;
		}
		
		// Right Facade
		if (ButtonVilnilManager.instanceVinil == 1) {
			gmTemp = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/number/Number_8", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
			gmTemp2 = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/number/number_8", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
			
			gmTemp.GetComponent <VinilsPosition> ().vinilNumber = currentVinil;
			gmTemp.GetComponent <VinilsPosition> ().startPos = 1;
			gmTemp2.GetComponent <ButtonSelect> ().currentNumber = currentVinil;
			gmTemp2.GetComponent <ButtonSelect> ().parentNumber = 2;
			scrollRight.UpdateLenght ();
			gmTemp.name = "number " + currentVinil;
		}
		
		// Floor Facade
		if (ButtonVilnilManager.instanceVinil == 2) {
			// Floor decal from the Roof folder; its startPos of 2 sets it apart from the side
			// decals.
			gmTemp = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/number/Roof/Number_roof_8", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
			gmTemp2 = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/number/number_8", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
			
			gmTemp.GetComponent <VinilsPosition> ().vinilNumber = currentVinil;
			gmTemp.GetComponent <VinilsPosition> ().startPos = 2;
			gmTemp2.GetComponent <ButtonSelect> ().currentNumber = currentVinil;
			gmTemp2.GetComponent <ButtonSelect> ().parentNumber = 3;
			scrollTop.UpdateLenght ();
			gmTemp.name = "number " + currentVinil;
		}
		
		currentButton = currentVinil;
		UpdateButton ();
		// The last value written wins; each later Number call overwrites this key.
		PlayerPrefs.SetInt ("idButtonVinil", currentVinil);
	}

	/// <summary>
	/// Digit 9 version of the sequence.
	/// </summary>
	public void Number_9 ()
	{
		deleteAllVinil = true;
		// Shared counter: a digit 9 spawned right after a digit 8 whose id was 12 gets id 13.
		currentVinil++;
	
		GameObject gmTemp;
		GameObject gmTemp2;
		
		// Left Facade
		if (ButtonVilnilManager.instanceVinil == 0) {
			gmTemp = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/number/Number_9", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
			gmTemp2 = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/number/number_9", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
			
			gmTemp.GetComponent <VinilsPosition> ().vinilNumber = currentVinil;
			gmTemp.GetComponent <VinilsPosition> ().startPos = 0;
			gmTemp2.GetComponent <ButtonSelect> ().currentNumber = currentVinil;
			gmTemp2.GetComponent <ButtonSelect> ().parentNumber = 1;
			scrollLeft.UpdateLenght ();
			gmTemp.name = "number " + currentVinil;
		}
		
		// Right Facade
		if (ButtonVilnilManager.instanceVinil == 1) {
			// Same prefab as the left branch, only placed at rightPosition with its rotation.
			gmTemp = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/number/Number_9", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
			gmTemp2 = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/number/number_9", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
			
			gmTemp.GetComponent <VinilsPosition> ().vinilNumber = currentVinil;
			gmTemp.GetComponent <VinilsPosition> ().startPos = 1;
			gmTemp2.GetComponent <ButtonSelect> ().currentNumber = currentVinil;
			gmTemp2.GetComponent <ButtonSelect> ().parentNumber = 2;
			scrollRight.UpdateLenght ();
			gmTemp.name = "number " + currentVinil;
		}
		
		// Floor Facade
		if (ButtonVilnilManager.instanceVinil == 2) {
			gmTemp = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/number/Roof/Number_roof_9", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
			gmTemp2 = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/number/number_9", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
			
			gmTemp.GetComponent <VinilsPosition> ().vinilNumber = currentVinil;
			gmTemp.GetComponent <VinilsPosition> ().startPos = 2;
			gmTemp2.GetComponent <ButtonSelect> ().currentNumber = currentVinil;
			// A parentNumber of 3 goes with the scrollTop refresh on the next line.
			gmTemp2.GetComponent <ButtonSelect> ().parentNumber = 3;
			scrollTop.UpdateLenght ();
			gmTemp.name = "number " + currentVinil;
		}
		
		currentButton = currentVinil;
		UpdateButton ();
		// Saves the id just assigned, which is also the value now in currentButton.
		PlayerPrefs.SetInt ("idButtonVinil", currentVinil);
	}

	/// <summary>
	/// Digit 10 version, the highest digit covered in this part of the class; the ten shape uses
	/// its own single prefab rather than two digit decals.
	/// </summary>
	public void Number_10 ()
	{
		deleteAllVinil = true;
		// The id comes from the same counter as every other digit, so it does not depend on the
		// shape being 10.
		currentVinil++;
		
		GameObject gmTemp;
		GameObject gmTemp2;
		
		// Left Facade
		if (ButtonVilnilManager.instanceVinil == 0) {
			// The path ends in Number_10, so a prefab with that exact name must exist for the left
			// and right surfaces.
			gmTemp = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/number/Number_10", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
			gmTemp2 = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/number/number_10", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
			
			gmTemp.GetComponent <VinilsPosition> ().vinilNumber = currentVinil;
			gmTemp.GetComponent <VinilsPosition> ().startPos = 0;
			gmTemp2.GetComponent <ButtonSelect> ().currentNumber = currentVinil;
			gmTemp2.GetComponent <ButtonSelect> ().parentNumber = 1;
			scrollLeft.UpdateLenght ();
			// The name does not include the digit; "number " plus the id is the only label set
			// here.
			gmTemp.name = "number " + currentVinil;
		}
		
		// Right Facade
		if (ButtonVilnilManager.instanceVinil == 1) {
			gmTemp = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/number/Number_10", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
			gmTemp2 = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/number/number_10", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
			
			gmTemp.GetComponent <VinilsPosition> ().vinilNumber = currentVinil;
			gmTemp.GetComponent <VinilsPosition> ().startPos = 1;
			gmTemp2.GetComponent <ButtonSelect> ().currentNumber = currentVinil;
			gmTemp2.GetComponent <ButtonSelect> ().parentNumber = 2;
			scrollRight.UpdateLenght ();
			gmTemp.name = "number " + currentVinil;
		}
		
		// Floor Facade
		if (ButtonVilnilManager.instanceVinil == 2) {
			// The floor loads Number_roof_10, a separate asset from the side prefab.
			gmTemp = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/number/Roof/Number_roof_10", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
			gmTemp2 = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/number/number_10", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
			
			gmTemp.GetComponent <VinilsPosition> ().vinilNumber = currentVinil;
			gmTemp.GetComponent <VinilsPosition> ().startPos = 2;
			gmTemp2.GetComponent <ButtonSelect> ().currentNumber = currentVinil;
			gmTemp2.GetComponent <ButtonSelect> ().parentNumber = 3;
			scrollTop.UpdateLenght ();
			// Floor decals are named the same way as side decals; only startPos and parentNumber
			// show which surface they are on.
			gmTemp.name = "number " + currentVinil;
		}
		
		// As in every method here, the new id becomes the current button before UpdateButton and
		// the save run.
		currentButton = currentVinil;
		UpdateButton ();
		PlayerPrefs.SetInt ("idButtonVinil", currentVinil);
	}
}
