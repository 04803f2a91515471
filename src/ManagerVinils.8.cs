/*
 * Each public method here adds one vinil item of a fixed design, either skull 11 to 14 or spot 1
 * to 4, to one of three sides. The target side is read from ButtonVilnilManager.instanceVinil.
 * Every method first raises the shared counter currentVinil. It then instantiates a scene prefab
 * and a matching UI button prefab, and stamps both with that counter value so they can be matched
 * later. It refreshes the scroll list for that side. Finally it copies the number into
 * currentButton, calls UpdateButton and writes it to PlayerPrefs. All methods share the class
 * fields, so two calls made back to back yield consecutive numbers.
 */
using UnityEngine;

public partial class ManagerVinils
{
	/// <summary>
	/// Adds skull design 11 by running the shared pattern of flag, increment, side branch and
	/// bookkeeping. The scene object and its UI button get the same number, which is the only link
	/// between them set here.
	/// </summary>
	public void Skull_11() {
		// The flag is set on every call, before any branch is tested, so it becomes true even when
		// no side matches.
		deleteAllVinil = true;
		// The counter is raised before anything is created, so the new item takes the next free
		// number. For example, if currentVinil is 4, both objects are tagged 5, the scene object
		// is named "skull 5" and 5 is stored.
		currentVinil++;
		// Side 0 places the item at leftPosition and its button at transformLeftPanel.
		if(ButtonVilnilManager.instanceVinil == 0) {
			// Resources.Load paths are relative to a Resources folder. If the path does not
			// resolve, Unity's Instantiate throws and the rest of the method never runs, so the
			// counter stays raised with no object made.
			GameObject skull = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Skull_11", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
			GameObject skullUI = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_11", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
			// GetComponent returns null if the prefab lacks VinilsPosition, and this assignment
			// then throws a NullReferenceException. Every scene prefab loaded in this file must
			// carry that component.
			skull.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
			// startPos records the side as 0, 1 or 2. The button's parentNumber below is always
			// one higher, so left is 0/1, right is 1/2 and top is 2/3.
			skull.GetComponent<VinilsPosition>().startPos = 0;
			skullUI.GetComponent<ButtonSelect>().currentNumber = currentVinil;
			skullUI.GetComponent<ButtonSelect>().parentNumber = 1;
			// The left scroll list is refreshed only after the new button exists, so the refresh
			// sees it.
			scrollLeft.UpdateLenght();
			// The name is built from the already raised counter, so it matches vinilNumber and the
			// button's currentNumber.
			skull.name = "skull " + currentVinil; 
		}
		// These are separate ifs, not else-if. If instanceVinil is outside 0 to 2, no branch
		// creates anything, yet the counter, currentButton and PlayerPrefs still advance.
		if(ButtonVilnilManager.instanceVinil == 1) {
			GameObject skull = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Skull_11", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
			GameObject skullUI = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_11", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
			skull.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
			skull.GetComponent<VinilsPosition>().startPos = 1;
			skullUI.GetComponent<ButtonSelect>().currentNumber = currentVinil;
			skullUI.GetComponent<ButtonSelect>().parentNumber = 2;
			scrollRight.UpdateLenght();
			skull.name = "skull " + currentVinil; 
		}
		// Side 2 differs from the other two sides in more than position. It loads a separate roof
		// prefab from the Roof subfolder and places it at floorPosition, while the UI button stays
		// the same prefab used for the left and right sides.
		if(ButtonVilnilManager.instanceVinil == 2) {
			GameObject skull = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Roof/Skull_roof_11", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
			GameObject skullUI = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_11", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
			skull.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
			skull.GetComponent<VinilsPosition>().startPos = 2;
			skullUI.GetComponent<ButtonSelect>().currentNumber = currentVinil;
			skullUI.GetComponent<ButtonSelect>().parentNumber = 3;
			// Side 2 refreshes scrollTop, matching the button placed on transformTopPanel.
			scrollTop.UpdateLenght();
			skull.name = "skull " + currentVinil; 
		}
		// currentButton is set before UpdateButton runs, so anything that call reads from
		// currentButton already holds the new number.
		currentButton = currentVinil;
		UpdateButton();
		// The stored key is always overwritten with the latest number. PlayerPrefs keeps it in
		// memory until Unity saves it, for example on PlayerPrefs.Save or on quit.
		PlayerPrefs.SetInt("idButtonVinil", currentVinil);
	}
	/// <summary>
	/// Same steps as Skull_11, with prefab number 12 in all three paths. Any change to the shared
	/// pattern must be repeated in each method of this file.
	/// </summary>
	public void Skull_12() {
		deleteAllVinil = true;
		// After Skull_11 has run with the counter at 5, calling this method makes the counter 6,
		// so the new skull is named "skull 6".
		currentVinil++;
		if(ButtonVilnilManager.instanceVinil == 0) {
			GameObject skull = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Skull_12", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
			GameObject skullUI = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_12", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
			skull.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
			skull.GetComponent<VinilsPosition>().startPos = 0;
			skullUI.GetComponent<ButtonSelect>().currentNumber = currentVinil;
			skullUI.GetComponent<ButtonSelect>().parentNumber = 1;
			scrollLeft.UpdateLenght();
			skull.name = "skull " + currentVinil; 
		}
		// Side 1 uses rightPosition and transformRightPanel, with startPos 1, parentNumber 2 and
		// scrollRight.
		if(ButtonVilnilManager.instanceVinil == 1) {
			GameObject skull = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Skull_12", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
			GameObject skullUI = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_12", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
			skull.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
			skull.GetComponent<VinilsPosition>().startPos = 1;
			skullUI.GetComponent<ButtonSelect>().currentNumber = currentVinil;
			skullUI.GetComponent<ButtonSelect>().parentNumber = 2;
			scrollRight.UpdateLenght();
			skull.name = "skull " + currentVinil; 
		}
		if(ButtonVilnilManager.instanceVinil == 2) {
			// The roof variant for design 12 is loaded from Roof/Skull_roof_12. The scene object
			// for the top side comes from a different file than the one for the left and right
			// sides.
			GameObject skull = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Roof/Skull_roof_12", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
			GameObject skullUI = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_12", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
			skull.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
			skull.GetComponent<VinilsPosition>().startPos = 2;
			skullUI.GetComponent<ButtonSelect>().currentNumber = currentVinil;
			skullUI.GetComponent<ButtonSelect>().parentNumber = 3;
			scrollTop.UpdateLenght();
			skull.name = "skull " + currentVinil; 
		}
		currentButton = currentVinil;
		// UpdateButton runs once per call, after whichever branch created objects.
		UpdateButton();
		PlayerPrefs.SetInt("idButtonVinil", currentVinil);
	}
	/// <summary>
	/// Adds skull design 13 using the same sequence, with path suffix 13 in the scene, roof and
	/// button prefabs.
	/// </summary>
	public void Skull_13() {
		deleteAllVinil = true;
		// Each call consumes exactly one number, even when no branch creates an object.
		currentVinil++;
		if(ButtonVilnilManager.instanceVinil == 0) {
			GameObject skull = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Skull_13", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
			GameObject skullUI = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_13", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
			skull.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
			skull.GetComponent<VinilsPosition>().startPos = 0;
			// currentNumber on the button equals vinilNumber on the scene object set just above,
			// which is how this code pairs the two.
			skullUI.GetComponent<ButtonSelect>().currentNumber = currentVinil;
			skullUI.GetComponent<ButtonSelect>().parentNumber = 1;
			scrollLeft.UpdateLenght();
			skull.name = "skull " + currentVinil; 
		}
		if(ButtonVilnilManager.instanceVinil == 1) {
			GameObject skull = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Skull_13", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
			GameObject skullUI = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_13", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
			skull.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
			skull.GetComponent<VinilsPosition>().startPos = 1;
			skullUI.GetComponent<ButtonSelect>().currentNumber = currentVinil;
			skullUI.GetComponent<ButtonSelect>().parentNumber = 2;
			scrollRight.UpdateLenght();
			skull.name = "skull " + currentVinil; 
		}
		if(ButtonVilnilManager.instanceVinil == 2) {
			// Top-side skull 13 comes from the Roof folder and is placed at floorPosition's
			// position and rotation.
			GameObject skull = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Roof/Skull_roof_13", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
			GameObject skullUI = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_13", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
			skull.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
			skull.GetComponent<VinilsPosition>().startPos = 2;
			skullUI.GetComponent<ButtonSelect>().currentNumber = currentVinil;
			skullUI.GetComponent<ButtonSelect>().parentNumber = 3;
			scrollTop.UpdateLenght();
			skull.name = "skull " + currentVinil; 
		}
		currentButton = currentVinil;
		UpdateButton();
		// The saved value is the same number just written to currentButton.
		PlayerPrefs.SetInt("idButtonVinil", currentVinil);
	}
	/// <summary>
	/// Adds skull design 14, the last skull in this file, following the same steps.
	/// </summary>
	public void Skull_14() {
		deleteAllVinil = true;
		currentVinil++;
		if(ButtonVilnilManager.instanceVinil == 0) {
			GameObject skull = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Skull_14", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
			GameObject skullUI = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_14", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
			skull.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
			skull.GetComponent<VinilsPosition>().startPos = 0;
			skullUI.GetComponent<ButtonSelect>().currentNumber = currentVinil;
			skullUI.GetComponent<ButtonSelect>().parentNumber = 1;
			// Only the scroll list for the chosen side is refreshed. The other two are left
			// untouched.
			scrollLeft.UpdateLenght();
			skull.name = "skull " + currentVinil; 
		}
		if(ButtonVilnilManager.instanceVinil == 1) {
			GameObject skull = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Skull_14", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
			GameObject skullUI = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_14", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
			skull.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
			skull.GetComponent<VinilsPosition>().startPos = 1;
			skullUI.GetComponent<ButtonSelect>().currentNumber = currentVinil;
			skullUI.GetComponent<ButtonSelect>().parentNumber = 2;
			scrollRight.UpdateLenght();
			skull.name = "skull " + currentVinil; 
		}
		if(ButtonVilnilManager.instanceVinil == 2) {
			// Design 14 on the top side loads Skull_roof_14. A missing roof asset fails only for
			// side 2, while the left and right sides still work.
			GameObject skull = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/skull/Roof/Skull_roof_14", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
			GameObject skullUI = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/skull/skull_14", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
			skull.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
			skull.GetComponent<VinilsPosition>().startPos = 2;
			skullUI.GetComponent<ButtonSelect>().currentNumber = currentVinil;
			skullUI.GetComponent<ButtonSelect>().parentNumber = 3;
			scrollTop.UpdateLenght();
			skull.name = "skull " + currentVinil; 
		}
		// The last three steps run for every side value and are outside the branches.
		currentButton = currentVinil;
		UpdateButton();
		PlayerPrefs.SetInt("idButtonVinil", currentVinil);
	}
	/// <summary>
	/// Adds spot design 1 with the same flow as the skull methods. It loads from the spot folders,
	/// names the object with the "spot " prefix, and shares the same counter, so spots and skulls
	/// draw from one number sequence.
	/// </summary>
	public void Spot_1() {
		deleteAllVinil = true;
		// Because skulls and spots share currentVinil, a spot made right after a skull numbered 8
		// becomes "spot 9".
		currentVinil++;
		if(ButtonVilnilManager.instanceVinil == 0) {
			GameObject spot = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Spot_1", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
			// The button prefab comes from UiButton/spot. The name is lowercase spot_1, while the
			// scene prefab is Spot_1, so each path must match its asset exactly.
			GameObject spotUI = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_1", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
			spot.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
			spot.GetComponent<VinilsPosition>().startPos = 0;
			spotUI.GetComponent<ButtonSelect>().currentNumber = currentVinil;
			spotUI.GetComponent<ButtonSelect>().parentNumber = 1;
			scrollLeft.UpdateLenght();
			spot.name = "spot " + currentVinil; 
		}
		if(ButtonVilnilManager.instanceVinil == 1) {
			GameObject spot = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Spot_1", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
			GameObject spotUI = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_1", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
			spot.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
			spot.GetComponent<VinilsPosition>().startPos = 1;
			spotUI.GetComponent<ButtonSelect>().currentNumber = currentVinil;
			spotUI.GetComponent<ButtonSelect>().parentNumber = 2;
			scrollRight.UpdateLenght();
			spot.name = "spot " + currentVinil; 
		}
		if(ButtonVilnilManager.instanceVinil == 2) {
			// The top-side spot uses Roof/Spot_roof_1 rather than the Spot_1 prefab used on the
			// left and right sides.
			GameObject spot = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Roof/Spot_roof_1", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
			GameObject spotUI = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_1", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
			spot.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
			spot.GetComponent<VinilsPosition>().startPos = 2;
			spotUI.GetComponent<ButtonSelect>().currentNumber = currentVinil;
			spotUI.GetComponent<ButtonSelect>().parentNumber = 3;
			scrollTop.UpdateLenght();
			// The object name carries the counter rather than the design number, so "spot 9" may
			// be any spot design.
			spot.name = "spot " + currentVinil; 
		}
		currentButton = currentVinil;
		UpdateButton();
		PlayerPrefs.SetInt("idButtonVinil", currentVinil);
	}
	/// <summary>
	/// Adds spot design 2. Only the prefab suffix differs from Spot_1.
	/// </summary>
	public void Spot_2() {
		deleteAllVinil = true;
		currentVinil++;
		if(ButtonVilnilManager.instanceVinil == 0) {
			GameObject spot = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Spot_2", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
			GameObject spotUI = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_2", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
			spot.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
			spot.GetComponent<VinilsPosition>().startPos = 0;
			spotUI.GetComponent<ButtonSelect>().currentNumber = currentVinil;
			// Left-side buttons get parentNumber 1, one above the scene object's startPos of 0.
			spotUI.GetComponent<ButtonSelect>().parentNumber = 1;
			scrollLeft.UpdateLenght();
			spot.name = "spot " + currentVinil; 
		}
		if(ButtonVilnilManager.instanceVinil == 1) {
			GameObject spot = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Spot_2", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
			GameObject spotUI = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_2", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
			spot.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
			spot.GetComponent<VinilsPosition>().startPos = 1;
			spotUI.GetComponent<ButtonSelect>().currentNumber = currentVinil;
			spotUI.GetComponent<ButtonSelect>().parentNumber = 2;
			scrollRight.UpdateLenght();
			spot.name = "spot " + currentVinil; 
		}
		if(ButtonVilnilManager.instanceVinil == 2) {
			// Roof prefab for spot 2 on side 2.
			GameObject spot = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Roof/Spot_roof_2", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
			GameObject spotUI = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_2", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
			spot.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
			spot.GetComponent<VinilsPosition>().startPos = 2;
			spotUI.GetComponent<ButtonSelect>().currentNumber = currentVinil;
			spotUI.GetComponent<ButtonSelect>().parentNumber = 3;
			scrollTop.UpdateLenght();
			spot.name = "spot " + currentVinil; 
		}
		currentButton = currentVinil;
		UpdateButton();
		// Writes the number of this newest item under the same key used by every method here.
		PlayerPrefs.SetInt("idButtonVinil", currentVinil);
	}
	/// <summary>
	/// Adds spot design 3 with the shared steps. Side selection happens at call time, so changing
	/// instanceVinil between calls moves later items to another side.
	/// </summary>
	public void Spot_3() {
		deleteAllVinil = true;
		currentVinil++;
		if(ButtonVilnilManager.instanceVinil == 0) {
			GameObject spot = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Spot_3", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
			GameObject spotUI = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_3", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
			spot.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
			spot.GetComponent<VinilsPosition>().startPos = 0;
			spotUI.GetComponent<ButtonSelect>().currentNumber = currentVinil;
			spotUI.GetComponent<ButtonSelect>().parentNumber = 1;
			scrollLeft.UpdateLenght();
			// The name is set last, after the scroll refresh, and uses the raised counter.
			spot.name = "spot " + currentVinil; 
		}
		if(ButtonVilnilManager.instanceVinil == 1) {
			GameObject spot = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Spot_3", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
			GameObject spotUI = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_3", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
			spot.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
			spot.GetComponent<VinilsPosition>().startPos = 1;
			spotUI.GetComponent<ButtonSelect>().currentNumber = currentVinil;
			spotUI.GetComponent<ButtonSelect>().parentNumber = 2;
			scrollRight.UpdateLenght();
			spot.name = "spot " + currentVinil; 
		}
		if(ButtonVilnilManager.instanceVinil == 2) {
			// For design 3 on side 2, the scene prefab path includes both Roof and the _roof_
			// infix.
			GameObject spot = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Roof/Spot_roof_3", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
			GameObject spotUI = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_3", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
			spot.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
			spot.GetComponent<VinilsPosition>().startPos = 2;
			spotUI.GetComponent<ButtonSelect>().currentNumber = currentVinil;
			spotUI.GetComponent<ButtonSelect>().parentNumber = 3;
			scrollTop.UpdateLenght();
			spot.name = "spot " + currentVinil; 
		}
		currentButton = currentVinil;
		UpdateButton();
		PlayerPrefs.SetInt("idButtonVinil", currentVinil);
	}
	/// <summary>
	/// Adds spot design 4, the last method in this file, following the same sequence as the others.
	/// </summary>
	public void Spot_4() {
		deleteAllVinil = true;
		currentVinil++;
		if(ButtonVilnilManager.instanceVinil == 0) {
			GameObject spot = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Spot_4", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
			GameObject spotUI = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_4", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
			spot.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
			spot.GetComponent<VinilsPosition>().startPos = 0;
			spotUI.GetComponent<ButtonSelect>().currentNumber = currentVinil;
			spotUI.GetComponent<ButtonSelect>().parentNumber = 1;
			// The left scroll list length is refreshed once per added item.
			scrollLeft.UpdateLenght();
			spot.name = "spot " + currentVinil; 
		}
		if(ButtonVilnilManager.instanceVinil == 1) {
			GameObject spot = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Spot_4", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
			GameObject spotUI = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_4", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
			spot.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
			spot.GetComponent<VinilsPosition>().startPos = 1;
			spotUI.GetComponent<ButtonSelect>().currentNumber = currentVinil;
			spotUI.GetComponent<ButtonSelect>().parentNumber = 2;
			scrollRight.UpdateLenght();
			spot.name = "spot " + currentVinil; 
		}
		if(ButtonVilnilManager.instanceVinil == 2) {
			// Spot 4 on the top side loads Roof/Spot_roof_4 and places it at floorPosition.
			GameObject spot = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/spot/Roof/Spot_roof_4", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
			GameObject spotUI = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/spot/spot_4", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
			spot.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
			spot.GetComponent<VinilsPosition>().startPos = 2;
			spotUI.GetComponent<ButtonSelect>().currentNumber = currentVinil;
			spotUI.GetComponent<ButtonSelect>().parentNumber = 3;
			scrollTop.UpdateLenght();
			spot.name = "spot " + currentVinil; 
		}
		// currentButton ends equal to currentVinil after every call of every method in this file.
		currentButton = currentVinil;
		UpdateButton();
		PlayerPrefs.SetInt("idButtonVinil", currentVinil);
	}
}
