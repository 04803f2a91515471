/*
 * Spawns one decorative item, either a square pattern (9 to 11) or a star pattern (1 to 5),
 * together with a matching UI list button, on whichever side ButtonVilnilManager.instanceVinil
 * selects. Each public method is a parameterless entry point that runs the same sequence. It
 * raises deleteAllVinil and takes the next number from the shared currentVinil counter. It then
 * loads two prefabs from Resources and instantiates them, stamps that number onto the item's
 * VinilsPosition and the button's ButtonSelect, and refreshes the matching scroll list. Finally it
 * selects the new number through currentButton and UpdateButton() and writes it to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class ManagerVinils : MonoBehaviour {
	#region "Квадраты"
	/// <summary>
	/// Adds the ninth square pattern. Value 0 of instanceVinil places it at leftPosition and 1 at
	/// rightPosition. Value 2 places the Roof variant at floorPosition with its button on the top
	/// panel. For any other value no object is created, but the counter, the flag, the selection
	/// and the saved preference still change.
	/// </summary>
	public void Square_9 ()
	{
		// Set first, before any branch runs, so the flag is raised even when instanceVinil matches
		// none of the three cases.
		deleteAllVinil = true;
		// Incremented before spawning so the item's vinilNumber, the button's currentNumber, the
		// object name and the saved preference all carry the same new id; for example, 4 becomes 5
		// and every one of those reads 5.
		currentVinil += 1;
		GameObject vinilObject;
		GameObject vinilButton;
		// Side 0. The item goes to leftPosition, its button to transformLeftPanel, and only
		// scrollLeft is refreshed.
		if (ButtonVilnilManager.instanceVinil == 0) {
			// Resources.Load returns null when nothing exists at the path, and Instantiate then
			// throws, so the prefab folder layout must match these strings exactly.
			vinilObject = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/square/Square_9", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
			vinilButton = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/square/square_9", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
			// GetComponent returns null if the prefab lacks VinilsPosition, and the assignment
			// would then throw; the same holds for ButtonSelect on the button prefab below.
			vinilObject.GetComponent<VinilsPosition> ().vinilNumber = currentVinil;
			// startPos equals the side index (0, 1 or 2) while the button's parentNumber is that
			// index plus one (1, 2 or 3); the pairs must stay in step across all branches and
			// methods.
			vinilObject.GetComponent<VinilsPosition> ().startPos = 0;
			// Writing the same number to the button and the item is what pairs them, since nothing
			// else here links the two instantiated objects.
			vinilButton.GetComponent<ButtonSelect> ().currentNumber = currentVinil;
			vinilButton.GetComponent<ButtonSelect> ().parentNumber = 1;
			// Called after the new button exists, and only for the list on the chosen side; the
			// other two lists are left untouched.
			scrollLeft.UpdateLenght ();
			// The scene object gets the name "square " plus the id, for example "square 5"; the
			// button keeps Unity's default clone name.
			vinilObject.name = "square " + currentVinil;
		}
		// Side 1 mirrors side 0 using rightPosition, transformRightPanel and scrollRight, with
		// startPos 1 and parentNumber 2.
		if (ButtonVilnilManager.instanceVinil == 1) {
			vinilObject = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/square/Square_9", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
			vinilButton = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/square/square_9", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
			vinilObject.GetComponent<VinilsPosition> ().vinilNumber = currentVinil;
			vinilObject.GetComponent<VinilsPosition> ().startPos = 1;
			vinilButton.GetComponent<ButtonSelect> ().currentNumber = currentVinil;
			vinilButton.GetComponent<ButtonSelect> ().parentNumber = 2;
			scrollRight.UpdateLenght ();
			vinilObject.name = "square " + currentVinil;
		}
		// Side 2 loads the item from the Roof subfolder and places it at floorPosition, but reuses
		// the ordinary button prefab, which goes onto transformTopPanel.
		if (ButtonVilnilManager.instanceVinil == 2) {
			vinilObject = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/square/Roof/Square_roof_9", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
			vinilButton = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/square/square_9", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
			vinilObject.GetComponent<VinilsPosition> ().vinilNumber = currentVinil;
			vinilObject.GetComponent<VinilsPosition> ().startPos = 2;
			vinilButton.GetComponent<ButtonSelect> ().currentNumber = currentVinil;
			vinilButton.GetComponent<ButtonSelect> ().parentNumber = 3;
			// The top list is refreshed here, so scrollTop pairs with floorPosition rather than
			// with a separate top anchor.
			scrollTop.UpdateLenght ();
			vinilObject.name = "square " + currentVinil;
		}
	// currentButton must be assigned before UpdateButton() runs, because the new id is handed over
	// only through that field.
	currentButton = currentVinil;
	// Runs even when no branch matched, in which case currentButton refers to an id with no
	// spawned item.
	UpdateButton();
		// Stores the latest id under "idButtonVinil"; no PlayerPrefs.Save is called, so the value
		// reaches disk whenever Unity next flushes preferences.
		PlayerPrefs.SetInt("idButtonVinil", currentVinil);
}
	/// <summary>
	/// Same sequence as Square_9, loading Square_10, Square_roof_10 and the square_10 button
	/// instead; any change to the shared steps has to be repeated in every method of this class
	/// part.
	/// </summary>
	public  void Square_10 ()
	{
		deleteAllVinil = true;
		currentVinil += 1;
		GameObject vinilObject;
		GameObject vinilButton;
		// Left side: item at leftPosition, button on transformLeftPanel, startPos 0, parentNumber
		// 1.
		if (ButtonVilnilManager.instanceVinil == 0) {
			vinilObject = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/square/Square_10", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
			vinilButton = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/square/square_10", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
			vinilObject.GetComponent<VinilsPosition> ().vinilNumber = currentVinil;
			vinilObject.GetComponent<VinilsPosition> ().startPos = 0;
			vinilButton.GetComponent<ButtonSelect> ().currentNumber = currentVinil;
			vinilButton.GetComponent<ButtonSelect> ().parentNumber = 1;
			scrollLeft.UpdateLenght ();
			vinilObject.name = "square " + currentVinil;
		}
		// Right side: startPos 1 and parentNumber 2, with scrollRight refreshed.
		if (ButtonVilnilManager.instanceVinil == 1) {
			vinilObject = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/square/Square_10", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
			vinilButton = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/square/square_10", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
			vinilObject.GetComponent<VinilsPosition> ().vinilNumber = currentVinil;
			vinilObject.GetComponent<VinilsPosition> ().startPos = 1;
			vinilButton.GetComponent<ButtonSelect> ().currentNumber = currentVinil;
			vinilButton.GetComponent<ButtonSelect> ().parentNumber = 2;
			scrollRight.UpdateLenght ();
			vinilObject.name = "square " + currentVinil;
		}
		// Roof case: the item prefab comes from the Roof folder, while the button prefab is the
		// same one used for the two sides.
		if (ButtonVilnilManager.instanceVinil == 2) {
			vinilObject = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/square/Roof/Square_roof_10", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
			vinilButton = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/square/square_10", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
			vinilObject.GetComponent<VinilsPosition> ().vinilNumber = currentVinil;
			vinilObject.GetComponent<VinilsPosition> ().startPos = 2;
			vinilButton.GetComponent<ButtonSelect> ().currentNumber = currentVinil;
			vinilButton.GetComponent<ButtonSelect> ().parentNumber = 3;
			scrollTop.UpdateLenght ();
			vinilObject.name = "square " + currentVinil;
		}
	// Selection and saving follow the spawn so that UpdateButton sees the incremented counter.
	currentButton = currentVinil;
	UpdateButton();
		PlayerPrefs.SetInt("idButtonVinil", currentVinil);
}
	/// <summary>
	/// Same sequence as Square_9 for pattern 11; the counter is shared with every other method
	/// here, so ids keep rising across squares and stars alike.
	/// </summary>
	public  void Square_11 ()
	{
		deleteAllVinil = true;
		currentVinil += 1;
		GameObject vinilObject;
		GameObject vinilButton;
		// Left side placement.
		if (ButtonVilnilManager.instanceVinil == 0) {
			vinilObject = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/square/Square_11", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
			vinilButton = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/square/square_11", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
			vinilObject.GetComponent<VinilsPosition> ().vinilNumber = currentVinil;
			vinilObject.GetComponent<VinilsPosition> ().startPos = 0;
			vinilButton.GetComponent<ButtonSelect> ().currentNumber = currentVinil;
			vinilButton.GetComponent<ButtonSelect> ().parentNumber = 1;
			scrollLeft.UpdateLenght ();
			vinilObject.name = "square " + currentVinil;
		}
		// Right side placement; the item prefab path is identical to the left one, and only the
		// anchor transform differs.
		if (ButtonVilnilManager.instanceVinil == 1) {
			vinilObject = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/square/Square_11", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
			vinilButton = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/square/square_11", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
			vinilObject.GetComponent<VinilsPosition> ().vinilNumber = currentVinil;
			vinilObject.GetComponent<VinilsPosition> ().startPos = 1;
			vinilButton.GetComponent<ButtonSelect> ().currentNumber = currentVinil;
			vinilButton.GetComponent<ButtonSelect> ().parentNumber = 2;
			scrollRight.UpdateLenght ();
			vinilObject.name = "square " + currentVinil;
		}
		// Roof placement at floorPosition using Square_roof_11.
		if (ButtonVilnilManager.instanceVinil == 2) {
			vinilObject = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/square/Roof/Square_roof_11", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
			vinilButton = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/square/square_11", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
			vinilObject.GetComponent<VinilsPosition> ().vinilNumber = currentVinil;
			vinilObject.GetComponent<VinilsPosition> ().startPos = 2;
			vinilButton.GetComponent<ButtonSelect> ().currentNumber = currentVinil;
			vinilButton.GetComponent<ButtonSelect> ().parentNumber = 3;
			// Only the top list is recalculated for this case.
			scrollTop.UpdateLenght ();
			vinilObject.name = "square " + currentVinil;
		}
	// Marks the new item as current and refreshes the buttons, then persists the id.
	currentButton = currentVinil;
	UpdateButton();
		PlayerPrefs.SetInt("idButtonVinil", currentVinil);
}
	#endregion
	#region "Звёздочки"
	/// <summary>
	/// Adds the first star pattern through the same flow as the square methods, with paths under
	/// the star folders and star_1 as the button prefab.
	/// </summary>
	public  void Star_1 ()
	{
		deleteAllVinil = true;
		currentVinil += 1;
		GameObject vinilObject;
		GameObject vinilButton;
		// Left side: startPos 0, parentNumber 1, scrollLeft.
		if (ButtonVilnilManager.instanceVinil == 0) {
			vinilObject = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/star/Star_1", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
			vinilButton = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/star/star_1", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
			vinilObject.GetComponent<VinilsPosition> ().vinilNumber = currentVinil;
			vinilObject.GetComponent<VinilsPosition> ().startPos = 0;
			vinilButton.GetComponent<ButtonSelect> ().currentNumber = currentVinil;
			vinilButton.GetComponent<ButtonSelect> ().parentNumber = 1;
			scrollLeft.UpdateLenght ();
			// Star items are named with the same "square " prefix and id as the square items, so a
			// lookup by name prefix finds both kinds.
			vinilObject.name = "square " + currentVinil;
		}
		// Right side: startPos 1, parentNumber 2, scrollRight.
		if (ButtonVilnilManager.instanceVinil == 1) {
			vinilObject = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/star/Star_1", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
			vinilButton = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/star/star_1", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
			vinilObject.GetComponent<VinilsPosition> ().vinilNumber = currentVinil;
			vinilObject.GetComponent<VinilsPosition> ().startPos = 1;
			vinilButton.GetComponent<ButtonSelect> ().currentNumber = currentVinil;
			vinilButton.GetComponent<ButtonSelect> ().parentNumber = 2;
			scrollRight.UpdateLenght ();
			vinilObject.name = "square " + currentVinil;
		}
		// Roof case: Star_roof_1 goes to floorPosition, and the shared star_1 button goes to
		// transformTopPanel with parentNumber 3.
		if (ButtonVilnilManager.instanceVinil == 2) {
			vinilObject = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/star/Roof/Star_roof_1", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
			vinilButton = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/star/star_1", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
			vinilObject.GetComponent<VinilsPosition> ().vinilNumber = currentVinil;
			vinilObject.GetComponent<VinilsPosition> ().startPos = 2;
			vinilButton.GetComponent<ButtonSelect> ().currentNumber = currentVinil;
			vinilButton.GetComponent<ButtonSelect> ().parentNumber = 3;
			scrollTop.UpdateLenght ();
			vinilObject.name = "square " + currentVinil;
		}
	// The number assigned to the spawned objects becomes the current selection.
	currentButton = currentVinil;
	UpdateButton();
		PlayerPrefs.SetInt("idButtonVinil", currentVinil);
}
	/// <summary>
	/// Star pattern 2, same flow; only the three resource paths differ from Star_1.
	/// </summary>
	public  void Star_2 ()
	{
		deleteAllVinil = true;
		currentVinil += 1;
		GameObject vinilObject;
		GameObject vinilButton;
		// Left side; the side value is read three times, once per branch, and the branches are
		// independent if statements rather than else-if.
		if (ButtonVilnilManager.instanceVinil == 0) {
			vinilObject = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/star/Star_2", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
			vinilButton = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/star/star_2", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
			vinilObject.GetComponent<VinilsPosition> ().vinilNumber = currentVinil;
			vinilObject.GetComponent<VinilsPosition> ().startPos = 0;
			vinilButton.GetComponent<ButtonSelect> ().currentNumber = currentVinil;
			vinilButton.GetComponent<ButtonSelect> ().parentNumber = 1;
			scrollLeft.UpdateLenght ();
			vinilObject.name = "square " + currentVinil;
		}
		// Right side placement.
		if (ButtonVilnilManager.instanceVinil == 1) {
			vinilObject = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/star/Star_2", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
			vinilButton = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/star/star_2", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
			vinilObject.GetComponent<VinilsPosition> ().vinilNumber = currentVinil;
			vinilObject.GetComponent<VinilsPosition> ().startPos = 1;
			vinilButton.GetComponent<ButtonSelect> ().currentNumber = currentVinil;
			vinilButton.GetComponent<ButtonSelect> ().parentNumber = 2;
			scrollRight.UpdateLenght ();
			vinilObject.name = "square " + currentVinil;
		}
		// Roof placement from the star Roof folder.
		if (ButtonVilnilManager.instanceVinil == 2) {
			vinilObject = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/star/Roof/Star_roof_2", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
			vinilButton = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/star/star_2", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
			vinilObject.GetComponent<VinilsPosition> ().vinilNumber = currentVinil;
			vinilObject.GetComponent<VinilsPosition> ().startPos = 2;
			vinilButton.GetComponent<ButtonSelect> ().currentNumber = currentVinil;
			vinilButton.GetComponent<ButtonSelect> ().parentNumber = 3;
			scrollTop.UpdateLenght ();
			vinilObject.name = "square " + currentVinil;
		}
	// Selection, refresh and saving, in that order.
	currentButton = currentVinil;
	UpdateButton();
		PlayerPrefs.SetInt("idButtonVinil", currentVinil);
}
	/// <summary>
	/// Star pattern 3 through the same sequence; for example, with currentVinil at 7 and
	/// instanceVinil 2, this creates "square 8" at floorPosition and a top panel button numbered 8,
	/// then saves 8.
	/// </summary>
	public  void Star_3 ()
	{
		deleteAllVinil = true;
		currentVinil += 1;
		GameObject vinilObject;
		GameObject vinilButton;
		// Left side placement.
		if (ButtonVilnilManager.instanceVinil == 0) {
			vinilObject = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/star/Star_3", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
			vinilButton = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/star/star_3", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
			vinilObject.GetComponent<VinilsPosition> ().vinilNumber = currentVinil;
			vinilObject.GetComponent<VinilsPosition> ().startPos = 0;
			vinilButton.GetComponent<ButtonSelect> ().currentNumber = currentVinil;
			vinilButton.GetComponent<ButtonSelect> ().parentNumber = 1;
			scrollLeft.UpdateLenght ();
			vinilObject.name = "square " + currentVinil;
		}
		// Right side placement.
		if (ButtonVilnilManager.instanceVinil == 1) {
			vinilObject = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/star/Star_3", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
			vinilButton = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/star/star_3", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
			vinilObject.GetComponent<VinilsPosition> ().vinilNumber = currentVinil;
			vinilObject.GetComponent<VinilsPosition> ().startPos = 1;
			vinilButton.GetComponent<ButtonSelect> ().currentNumber = currentVinil;
			vinilButton.GetComponent<ButtonSelect> ().parentNumber = 2;
			scrollRight.UpdateLenght ();
			vinilObject.name = "square " + currentVinil;
		}
		// Roof placement using Star_roof_3.
		if (ButtonVilnilManager.instanceVinil == 2) {
			vinilObject = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/star/Roof/Star_roof_3", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
			vinilButton = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/star/star_3", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
			vinilObject.GetComponent<VinilsPosition> ().vinilNumber = currentVinil;
			vinilObject.GetComponent<VinilsPosition> ().startPos = 2;
			vinilButton.GetComponent<ButtonSelect> ().currentNumber = currentVinil;
			vinilButton.GetComponent<ButtonSelect> ().parentNumber = 3;
			scrollTop.UpdateLenght ();
			vinilObject.name = "square " + currentVinil;
		}
	// The saved and selected id is the one just incremented.
	currentButton = currentVinil;
	UpdateButton();
		PlayerPrefs.SetInt("idButtonVinil", currentVinil);
}
	/// <summary>
	/// Star pattern 4, same sequence as the other star methods.
	/// </summary>
	public  void Star_4 ()
	{
		deleteAllVinil = true;
		currentVinil += 1;
		GameObject vinilObject;
		GameObject vinilButton;
		// Left side placement with parentNumber 1.
		if (ButtonVilnilManager.instanceVinil == 0) {
			vinilObject = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/star/Star_4", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
			vinilButton = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/star/star_4", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
			vinilObject.GetComponent<VinilsPosition> ().vinilNumber = currentVinil;
			vinilObject.GetComponent<VinilsPosition> ().startPos = 0;
			vinilButton.GetComponent<ButtonSelect> ().currentNumber = currentVinil;
			vinilButton.GetComponent<ButtonSelect> ().parentNumber = 1;
			scrollLeft.UpdateLenght ();
			vinilObject.name = "square " + currentVinil;
		}
		// Right side placement with parentNumber 2.
		if (ButtonVilnilManager.instanceVinil == 1) {
			vinilObject = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/star/Star_4", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
			vinilButton = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/star/star_4", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
			vinilObject.GetComponent<VinilsPosition> ().vinilNumber = currentVinil;
			vinilObject.GetComponent<VinilsPosition> ().startPos = 1;
			vinilButton.GetComponent<ButtonSelect> ().currentNumber = currentVinil;
			vinilButton.GetComponent<ButtonSelect> ().parentNumber = 2;
			scrollRight.UpdateLenght ();
			vinilObject.name = "square " + currentVinil;
		}
		// Roof placement with parentNumber 3.
		if (ButtonVilnilManager.instanceVinil == 2) {
			vinilObject = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/star/Roof/Star_roof_4", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
			vinilButton = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/star/star_4", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
			vinilObject.GetComponent<VinilsPosition> ().vinilNumber = currentVinil;
			vinilObject.GetComponent<VinilsPosition> ().startPos = 2;
			vinilButton.GetComponent<ButtonSelect> ().currentNumber = currentVinil;
			vinilButton.GetComponent<ButtonSelect> ().parentNumber = 3;
			scrollTop.UpdateLenght ();
			vinilObject.name = "square " + currentVinil;
		}
	// Updates the selection after the spawn, even if nothing was spawned.
	currentButton = currentVinil;
	UpdateButton();
		PlayerPrefs.SetInt("idButtonVinil", currentVinil);
}
	/// <summary>
	/// Star pattern 5, the last method in this part, following the same flow.
	/// </summary>
	public  void Star_5 ()
	{
		deleteAllVinil = true;
		currentVinil += 1;
		GameObject vinilObject;
		GameObject vinilButton;
		// Left side placement.
		if (ButtonVilnilManager.instanceVinil == 0) {
			vinilObject = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/star/Star_5", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
			vinilButton = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/star/star_5", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
			vinilObject.GetComponent<VinilsPosition> ().vinilNumber = currentVinil;
			vinilObject.GetComponent<VinilsPosition> ().startPos = 0;
			vinilButton.GetComponent<ButtonSelect> ().currentNumber = currentVinil;
			vinilButton.GetComponent<ButtonSelect> ().parentNumber = 1;
			scrollLeft.UpdateLenght ();
			vinilObject.name = "square " + currentVinil;
		}
		// Right side placement.
		if (ButtonVilnilManager.instanceVinil == 1) {
			vinilObject = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/star/Star_5", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
			vinilButton = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/star/star_5", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
			vinilObject.GetComponent<VinilsPosition> ().vinilNumber = currentVinil;
			vinilObject.GetComponent<VinilsPosition> ().startPos = 1;
			vinilButton.GetComponent<ButtonSelect> ().currentNumber = currentVinil;
			vinilButton.GetComponent<ButtonSelect> ().parentNumber = 2;
			scrollRight.UpdateLenght ();
			vinilObject.name = "square " + currentVinil;
		}
		// Roof placement using Star_roof_5 and the shared star_5 button.
		if (ButtonVilnilManager.instanceVinil == 2) {
			vinilObject = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/star/Roof/Star_roof_5", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
			vinilButton = Instantiate (Resources.Load ("SaveLoadPrefabs/Vinils/Prefabs/UiButton/star/star_5", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
			vinilObject.GetComponent<VinilsPosition> ().vinilNumber = currentVinil;
			vinilObject.GetComponent<VinilsPosition> ().startPos = 2;
			vinilButton.GetComponent<ButtonSelect> ().currentNumber = currentVinil;
			vinilButton.GetComponent<ButtonSelect> ().parentNumber = 3;
			scrollTop.UpdateLenght ();
			vinilObject.name = "square " + currentVinil;
		}
	// Hands the new id to UpdateButton through currentButton, then stores it in PlayerPrefs.
	currentButton = currentVinil;
	UpdateButton();
		PlayerPrefs.SetInt("idButtonVinil", currentVinil);
}
	#endregion
}
