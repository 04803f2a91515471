/*
 * Spawns "square" vinyl decals and their matching selection buttons through eight public entry
 * points, one per square shape. Each entry point raises the shared currentVinil counter, then
 * reads the static ButtonVilnilManager.instanceVinil to choose a side. A value of 0 places the
 * decal at leftPosition with its button at the left panel, 1 uses the right pair, and 2 puts a
 * roof variant of the decal at floorPosition with its button at the top panel. The decal and the
 * button are stamped with the same new number, which ties the pair together. Each call sets
 * deleteAllVinil first, then ends by copying the counter into currentButton, calling UpdateButton
 * and writing the counter to PlayerPrefs under "idButtonVinil".
 */
using UnityEngine;


public partial class ManagerVinils : MonoBehaviour
{
        /// <summary>
        /// Spawns square shape 1 and its button. Square_2 to Square_8 repeat this body and differ
        /// only in the shape number inside the decal, roof and button paths. Example: with
        /// currentVinil at 4 and instanceVinil 1, the call leaves currentVinil at 5. It creates a
        /// decal named "square 5" at rightPosition with vinilNumber 5 and startPos 1, and a button
        /// with currentNumber 5 and parentNumber 2. currentButton becomes 5 and "idButtonVinil" is
        /// saved as 5.
        /// </summary>
        public void Square_1()
        {
			// Set to true on every call, before any branch runs and whichever side is chosen.
			deleteAllVinil = true;
			// The counter is raised before anything is spawned, so the decal, its button, the
			// object name, currentButton and the saved id all share the new value.
			currentVinil++;
            // Side 0 is the left side. The three checks are separate ifs against different
            // constants of the same static field. If instanceVinil is none of 0, 1 or 2, nothing
            // is spawned, but the counter is still raised and saved.
            if (ButtonVilnilManager.instanceVinil == 0)
            {
                // This path must exist under a Resources folder, and the prefab must carry
                // VinilsPosition, because GetComponent's result is used directly below.
                // Instantiate gets leftPosition's world position and rotation and no parent, so
                // the clone starts at the scene root.
                GameObject obj1 = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/square/Square_1", typeof(GameObject)),leftPosition.position, leftPosition.rotation) as GameObject;
				// The button prefab comes from the UiButton folder and is placed at
				// transformLeftPanel's world position and rotation. This call does not parent it
				// to the panel, and the prefab must carry ButtonSelect.
				GameObject obj2= Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/square/square_1", typeof(GameObject)),transformLeftPanel.position,transformLeftPanel.rotation) as GameObject;
				obj1.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
				// startPos records the side the decal was spawned on and uses the same 0, 1 and 2
				// values as instanceVinil.
				obj1.GetComponent<VinilsPosition>().startPos = 0;
				obj2.GetComponent<ButtonSelect>().currentNumber = currentVinil;
				// parentNumber uses 1, 2 and 3 for left, right and top, which is one more than the
				// startPos of the paired decal. Here startPos 0 gives parentNumber 1.
				obj2.GetComponent<ButtonSelect>().parentNumber = 1;
				// Called on the left scroll only, and only after the new button exists. The right
				// and top scrolls are not touched in this branch.
				scrollLeft.UpdateLenght ();
				// Renaming replaces the "(Clone)" suffix that Instantiate adds. The name uses the
				// new counter, so with the counter at 0 before the call the decal becomes "square
				// 1". Only the decal is renamed; the button keeps the name it got from
				// Instantiate.
				obj1.name = "square " + currentVinil;
			}
			// Side 1 mirrors side 0 with the right-hand transforms, startPos 1, parentNumber 2 and
			// scrollRight.
			if (ButtonVilnilManager.instanceVinil == 1) {
				GameObject obj1 = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/square/Square_1", typeof(GameObject)),rightPosition.position, rightPosition.rotation) as GameObject;
				GameObject obj2= Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/square/square_1", typeof(GameObject)),transformRightPanel.position,transformRightPanel.rotation) as GameObject;
				obj1.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
				obj1.GetComponent<VinilsPosition>().startPos = 1;
				obj2.GetComponent<ButtonSelect>().currentNumber = currentVinil;
				obj2.GetComponent<ButtonSelect>().parentNumber = 2;
				scrollRight.UpdateLenght ();
				obj1.name = "square " + currentVinil;
			}
			// Side 2 is the only branch whose decal comes from a different prefab than the other
			// two sides.
			if (ButtonVilnilManager.instanceVinil == 2) {
				// The roof decal Square_roof_1 is loaded from the Roof subfolder and placed at
				// floorPosition. The button below still uses the same square_1 button prefab as
				// the left and right sides.
				GameObject obj1 = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/square/Roof/Square_roof_1", typeof(GameObject)),floorPosition.position, floorPosition.rotation) as GameObject;
				GameObject obj2= Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/square/square_1", typeof(GameObject)),transformTopPanel.position,transformTopPanel.rotation) as GameObject;
				obj1.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
				obj1.GetComponent<VinilsPosition>().startPos = 2;
				obj2.GetComponent<ButtonSelect>().currentNumber = currentVinil;
				// parentNumber 3 pairs the top-panel button with a decal whose startPos is 2.
				obj2.GetComponent<ButtonSelect>().parentNumber = 3;
				scrollTop.UpdateLenght ();
				obj1.name = "square " + currentVinil;
			}
			// currentButton is assigned before UpdateButton is called, so that call runs with the
			// number of the decal just created.
			currentButton = currentVinil;
			UpdateButton ();
            // The counter is stored under "idButtonVinil". PlayerPrefs.SetInt changes the
            // in-memory value, which Unity writes to storage on PlayerPrefs.Save or a normal quit.
            PlayerPrefs.SetInt("idButtonVinil", currentVinil);
        }
		
		
		 /// <summary>
		 /// Same steps as Square_1, using Square_2 for the left and right decal, Square_roof_2 for
		 /// the floor decal and square_2 for every button.
		 /// </summary>
		 public void Square_2()
        {
			deleteAllVinil = true;
			currentVinil++;
            if (ButtonVilnilManager.instanceVinil == 0)
            {
                GameObject obj1 = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/square/Square_2", typeof(GameObject)),leftPosition.position, leftPosition.rotation) as GameObject;
                GameObject obj2 = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/square/square_2", typeof(GameObject)),transformLeftPanel.position,transformLeftPanel.rotation) as GameObject;
				obj1.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
				obj1.GetComponent<VinilsPosition>().startPos = 0;
				obj2.GetComponent<ButtonSelect>().currentNumber = currentVinil;
				obj2.GetComponent<ButtonSelect>().parentNumber = 1;
				scrollLeft.UpdateLenght ();
				obj1.name = "square " + currentVinil;
            }
            if (ButtonVilnilManager.instanceVinil == 1)
            {
                GameObject obj1 = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/square/Square_2", typeof(GameObject)),rightPosition.position, rightPosition.rotation) as GameObject;
				// The path argument continues on the next line; the call is the same as on the
				// left side apart from the right-hand transforms.
				GameObject obj2= Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/square/square_2", typeof(GameObject))
				                             ,transformRightPanel.position,transformRightPanel.rotation) as GameObject;
				obj1.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
				obj1.GetComponent<VinilsPosition>().startPos = 1;
				obj2.GetComponent<ButtonSelect>().currentNumber = currentVinil;
				obj2.GetComponent<ButtonSelect>().parentNumber = 2;
				scrollRight.UpdateLenght ();
				obj1.name = "square " + currentVinil;
            }
			if (ButtonVilnilManager.instanceVinil == 2)
			{
                // Only side 2 switches to the Roof folder. The decal's name below still starts
                // with "square ", as on the walls.
                GameObject obj1 = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/square/Roof/Square_roof_2", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
                GameObject obj2= Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/square/square_2", typeof(GameObject))
				                             ,transformTopPanel.position,transformTopPanel.rotation) as GameObject;
				obj1.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
				obj1.GetComponent<VinilsPosition>().startPos = 2;
				obj2.GetComponent<ButtonSelect>().currentNumber = currentVinil;
				obj2.GetComponent<ButtonSelect>().parentNumber = 3;
				scrollTop.UpdateLenght ();
				obj1.name = "square " + currentVinil;
            }
			currentButton = currentVinil;
			UpdateButton ();
            PlayerPrefs.SetInt("idButtonVinil", currentVinil);
        }
		
		 /// <summary>
		 /// Square_3 follows the same pattern. Example: with the counter at 7 and instanceVinil 2,
		 /// it spawns Square_roof_3 at floorPosition named "square 8" with startPos 2. A square_3
		 /// button appears at the top panel with parentNumber 3, and scrollTop.UpdateLenght runs.
		 /// </summary>
		 public void Square_3()
        {
			deleteAllVinil = true;
			currentVinil++;
            if (ButtonVilnilManager.instanceVinil == 0)
            {
                GameObject obj1 = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/square/Square_3", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
                GameObject obj2 = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/square/square_3", typeof(GameObject)),transformLeftPanel.position,transformLeftPanel.rotation) as GameObject;
				obj1.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
				obj1.GetComponent<VinilsPosition>().startPos = 0;
				obj2.GetComponent<ButtonSelect>().currentNumber = currentVinil;
				obj2.GetComponent<ButtonSelect>().parentNumber = 1;
				scrollLeft.UpdateLenght ();
				obj1.name = "square " + currentVinil;
            }
            if (ButtonVilnilManager.instanceVinil == 1)
            {
                GameObject obj1 = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/square/Square_3", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
				GameObject obj2= Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/square/square_3", typeof(GameObject)),transformRightPanel.position,transformRightPanel.rotation) as GameObject;
				obj1.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
				obj1.GetComponent<VinilsPosition>().startPos = 1;
				obj2.GetComponent<ButtonSelect>().currentNumber = currentVinil;
				obj2.GetComponent<ButtonSelect>().parentNumber = 2;
				scrollRight.UpdateLenght ();
				obj1.name = "square " + currentVinil;
            }
			// Because the counter was raised before the checks, a floor decal and a wall decal
			// made by consecutive calls get consecutive numbers; there is no separate numbering
			// for each side.
			if (ButtonVilnilManager.instanceVinil == 2)
			{
                GameObject obj1 = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/square/Roof/Square_roof_3", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
                GameObject obj2= Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/square/square_3", typeof(GameObject))
				                             ,transformTopPanel.position,transformTopPanel.rotation) as GameObject;
				obj1.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
				obj1.GetComponent<VinilsPosition>().startPos = 2;
				obj2.GetComponent<ButtonSelect>().currentNumber = currentVinil;
				obj2.GetComponent<ButtonSelect>().parentNumber = 3;
				scrollTop.UpdateLenght ();
				obj1.name = "square " + currentVinil;
            }
			currentButton = currentVinil;
			UpdateButton ();
            PlayerPrefs.SetInt("idButtonVinil", currentVinil);
        }
		
		 /// <summary>
		 /// Square_4 builds the same decal and button pair from the Square_4, Square_roof_4 and
		 /// square_4 prefabs. Nothing in these methods destroys an earlier decal, so repeated calls
		 /// add new pairs alongside the existing ones.
		 /// </summary>
		 public void Square_4()
        {
			deleteAllVinil = true;
			currentVinil++;
            if (ButtonVilnilManager.instanceVinil == 0)
            {
                GameObject obj1 = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/square/Square_4", typeof(GameObject)),  leftPosition.position, leftPosition.rotation) as GameObject;
                GameObject obj2= Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/square/square_4", typeof(GameObject)),transformLeftPanel.position,transformLeftPanel.rotation) as GameObject;
				obj1.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
				obj1.GetComponent<VinilsPosition>().startPos = 0;
				obj2.GetComponent<ButtonSelect>().currentNumber = currentVinil;
				obj2.GetComponent<ButtonSelect>().parentNumber = 1;
				scrollLeft.UpdateLenght ();
				obj1.name = "square " + currentVinil;
            }
            // The right branch again takes its side from instanceVinil as read at this moment; the
            // value is not cached at the start of the method.
            if (ButtonVilnilManager.instanceVinil == 1)
            {
                GameObject obj1 = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/square/Square_4", typeof(GameObject)),rightPosition.position, rightPosition.rotation) as GameObject;
				GameObject obj2= Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/square/square_4", typeof(GameObject)),transformRightPanel.position,transformRightPanel.rotation) as GameObject;
				obj1.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
				obj1.GetComponent<VinilsPosition>().startPos = 1;
				obj2.GetComponent<ButtonSelect>().currentNumber = currentVinil;
				obj2.GetComponent<ButtonSelect>().parentNumber = 2;
				scrollRight.UpdateLenght ();
				obj1.name = "square " + currentVinil;
            }
			if (ButtonVilnilManager.instanceVinil == 2)
			{
                GameObject obj1 = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/square/Roof/Square_roof_4", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
                GameObject obj2= Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/square/square_4", typeof(GameObject))
				                             ,transformTopPanel.position,transformTopPanel.rotation) as GameObject;
				obj1.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
				obj1.GetComponent<VinilsPosition>().startPos = 2;
				obj2.GetComponent<ButtonSelect>().currentNumber = currentVinil;
				obj2.GetComponent<ButtonSelect>().parentNumber = 3;
				scrollTop.UpdateLenght ();
				obj1.name = "square " + currentVinil;
            }
			currentButton = currentVinil;
			UpdateButton ();
            PlayerPrefs.SetInt("idButtonVinil", currentVinil);
        }
		
		 /// <summary>
		 /// Square_5 uses the Square_5, Square_roof_5 and square_5 prefabs. All shapes share the
		 /// "square " name prefix, so the object name shows the counter value but not which of the
		 /// eight shapes was placed.
		 /// </summary>
		 public void Square_5()
        {
			deleteAllVinil = true;
			currentVinil++;
            if (ButtonVilnilManager.instanceVinil == 0)
            {
                GameObject obj1 = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/square/Square_5", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
                GameObject obj2 = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/square/square_5", typeof(GameObject)),transformLeftPanel.position,transformLeftPanel.rotation) as GameObject;
				obj1.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
				obj1.GetComponent<VinilsPosition>().startPos = 0;
				obj2.GetComponent<ButtonSelect>().currentNumber = currentVinil;
				obj2.GetComponent<ButtonSelect>().parentNumber = 1;
				scrollLeft.UpdateLenght ();
				obj1.name = "square " + currentVinil;
            }
            if (ButtonVilnilManager.instanceVinil == 1)
            {
                GameObject obj1 = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/square/Square_5", typeof(GameObject)),rightPosition.position, rightPosition.rotation) as GameObject;
				GameObject obj2= Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/square/square_5", typeof(GameObject))
				                             ,transformRightPanel.position,transformRightPanel.rotation) as GameObject;
				// vinilNumber and the button's currentNumber receive the same counter value, which
				// is what links this decal to its button.
				obj1.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
				obj1.GetComponent<VinilsPosition>().startPos = 1;
				obj2.GetComponent<ButtonSelect>().currentNumber = currentVinil;
				obj2.GetComponent<ButtonSelect>().parentNumber = 2;
				scrollRight.UpdateLenght ();
				obj1.name = "square " + currentVinil;
            }
			if (ButtonVilnilManager.instanceVinil == 2)
			{
                GameObject obj1 = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/square/Roof/Square_roof_5", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
                GameObject obj2= Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/square/square_5", typeof(GameObject))
				                             ,transformTopPanel.position,transformTopPanel.rotation) as GameObject;
				obj1.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
				obj1.GetComponent<VinilsPosition>().startPos = 2;
				obj2.GetComponent<ButtonSelect>().currentNumber = currentVinil;
				obj2.GetComponent<ButtonSelect>().parentNumber = 3;
				scrollTop.UpdateLenght ();
				obj1.name = "square " + currentVinil;
            }
			currentButton = currentVinil;
			UpdateButton ();
            PlayerPrefs.SetInt("idButtonVinil", currentVinil);
        }
		
		 /// <summary>
		 /// Square_6 uses the Square_6, Square_roof_6 and square_6 prefabs. Its left branch calls
		 /// scrollLeft.UpdateLenght in the same order as the other methods: first both objects are
		 /// spawned and stamped, then the scroll is updated, then the decal is renamed.
		 /// </summary>
		 public void Square_6()
        {
			deleteAllVinil = true;
			currentVinil++;
            if (ButtonVilnilManager.instanceVinil == 0)
            {
                GameObject obj1 = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/square/Square_6", typeof(GameObject)),  leftPosition.position, leftPosition.rotation) as GameObject;
                GameObject obj2= Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/square/square_6", typeof(GameObject)),transformLeftPanel.position,transformLeftPanel.rotation) as GameObject;
				obj1.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
				obj1.GetComponent<VinilsPosition>().startPos = 0;
				obj2.GetComponent<ButtonSelect>().currentNumber = currentVinil;
				obj2.GetComponent<ButtonSelect>().parentNumber = 1;
				scrollLeft.UpdateLenght ();
				obj1.name = "square " + currentVinil;
            }
            if (ButtonVilnilManager.instanceVinil == 1)
            {
                GameObject obj1 = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/square/Square_6", typeof(GameObject)),rightPosition.position, rightPosition.rotation) as GameObject;
				GameObject obj2= Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/square/square_6", typeof(GameObject)),transformRightPanel.position,transformRightPanel.rotation) as GameObject;
				obj1.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
				obj1.GetComponent<VinilsPosition>().startPos = 1;
				obj2.GetComponent<ButtonSelect>().currentNumber = currentVinil;
				obj2.GetComponent<ButtonSelect>().parentNumber = 2;
				scrollRight.UpdateLenght ();
				obj1.name = "square " + currentVinil;
            }
			// Floor branch for shape 6: startPos 2 on the decal, parentNumber 3 on the button, and
			// the top panel and top scroll.
			if (ButtonVilnilManager.instanceVinil == 2)
			{
                GameObject obj1 = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/square/Roof/Square_roof_6", typeof(GameObject)),floorPosition.position, floorPosition.rotation) as GameObject;
                GameObject obj2= Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/square/square_6", typeof(GameObject))
				                             ,transformTopPanel.position,transformTopPanel.rotation) as GameObject;
				obj1.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
				obj1.GetComponent<VinilsPosition>().startPos = 2;
				obj2.GetComponent<ButtonSelect>().currentNumber = currentVinil;
				obj2.GetComponent<ButtonSelect>().parentNumber = 3;
				scrollTop.UpdateLenght ();
				obj1.name = "square " + currentVinil;
            }
			currentButton = currentVinil;
			UpdateButton ();
            PlayerPrefs.SetInt("idButtonVinil", currentVinil);
        }
		
		 /// <summary>
		 /// Square_7 uses the Square_7, Square_roof_7 and square_7 prefabs. If one of these paths
		 /// fails to load, Instantiate receives null and throws. The counter has already been
		 /// raised by then, and the currentButton, UpdateButton and PlayerPrefs steps are skipped.
		 /// </summary>
		 public void Square_7()
        {
			deleteAllVinil = true;
			currentVinil++;
            if (ButtonVilnilManager.instanceVinil == 0)
            {
                GameObject obj1 = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/square/Square_7", typeof(GameObject)),leftPosition.position, leftPosition.rotation) as GameObject;
                GameObject obj2 = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/square/square_7", typeof(GameObject)),transformLeftPanel.position,transformLeftPanel.rotation) as GameObject;
				obj1.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
				obj1.GetComponent<VinilsPosition>().startPos = 0;
				obj2.GetComponent<ButtonSelect>().currentNumber = currentVinil;
				obj2.GetComponent<ButtonSelect>().parentNumber = 1;
				scrollLeft.UpdateLenght ();
				obj1.name = "square " + currentVinil;
            }
            if (ButtonVilnilManager.instanceVinil == 1)
            {
                GameObject obj1 = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/square/Square_7", typeof(GameObject)),rightPosition.position, rightPosition.rotation) as GameObject;
				GameObject obj2= Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/square/square_7", typeof(GameObject)),transformRightPanel.position,transformRightPanel.rotation) as GameObject;
				obj1.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
				obj1.GetComponent<VinilsPosition>().startPos = 1;
				obj2.GetComponent<ButtonSelect>().currentNumber = currentVinil;
				obj2.GetComponent<ButtonSelect>().parentNumber = 2;
				scrollRight.UpdateLenght ();
				obj1.name = "square " + currentVinil;
            }
			// Roof variant for shape 7, chosen when instanceVinil is 2.
			if (ButtonVilnilManager.instanceVinil == 2)
			{
                GameObject obj1 = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/square/Roof/Square_roof_7", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
                GameObject obj2= Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/square/square_7", typeof(GameObject))
				                             ,transformTopPanel.position,transformTopPanel.rotation) as GameObject;
				obj1.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
				obj1.GetComponent<VinilsPosition>().startPos = 2;
				obj2.GetComponent<ButtonSelect>().currentNumber = currentVinil;
				obj2.GetComponent<ButtonSelect>().parentNumber = 3;
				scrollTop.UpdateLenght ();
				obj1.name = "square " + currentVinil;
            }
			// These closing three steps run after the branch checks, so they also run when no side
			// matched.
			currentButton = currentVinil;
			UpdateButton ();
            PlayerPrefs.SetInt("idButtonVinil", currentVinil);
        }
		
		 /// <summary>
		 /// Square_8 uses the Square_8, Square_roof_8 and square_8 prefabs. For example, with
		 /// instanceVinil 0 and the counter at 2, it produces "square 3" at leftPosition with
		 /// startPos 0, a left-panel button with parentNumber 1, and a saved id of 3.
		 /// </summary>
		 public void Square_8()
        {
			deleteAllVinil = true;
			currentVinil++;
            if (ButtonVilnilManager.instanceVinil == 0)
            {
                GameObject obj1 = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/square/Square_8", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
                GameObject obj2 = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/square/square_8", typeof(GameObject)),transformLeftPanel.position,transformLeftPanel.rotation) as GameObject;
				obj1.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
				obj1.GetComponent<VinilsPosition>().startPos = 0;
				obj2.GetComponent<ButtonSelect>().currentNumber = currentVinil;
				obj2.GetComponent<ButtonSelect>().parentNumber = 1;
				scrollLeft.UpdateLenght ();
				obj1.name = "square " + currentVinil;
            }
            if (ButtonVilnilManager.instanceVinil == 1)
            {
                GameObject obj1 = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/square/Square_8", typeof(GameObject)),rightPosition.position, rightPosition.rotation) as GameObject;
				GameObject obj2= Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/square/square_8", typeof(GameObject))
				                             ,transformRightPanel.position,transformRightPanel.rotation) as GameObject;
				obj1.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
				obj1.GetComponent<VinilsPosition>().startPos = 1;
				obj2.GetComponent<ButtonSelect>().currentNumber = currentVinil;
				obj2.GetComponent<ButtonSelect>().parentNumber = 2;
				scrollRight.UpdateLenght ();
				obj1.name = "square " + currentVinil;
            }
			if (ButtonVilnilManager.instanceVinil == 2)
			{
                // Shape 8 on side 2 is placed at floorPosition's world position and rotation, not
                // at the top panel's, while its button goes to transformTopPanel.
                GameObject obj1 = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/square/Roof/Square_roof_8", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
                GameObject obj2= Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/square/square_8", typeof(GameObject))
				                             ,transformTopPanel.position,transformTopPanel.rotation) as GameObject;
				obj1.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
				obj1.GetComponent<VinilsPosition>().startPos = 2;
				obj2.GetComponent<ButtonSelect>().currentNumber = currentVinil;
				obj2.GetComponent<ButtonSelect>().parentNumber = 3;
				scrollTop.UpdateLenght ();
				obj1.name = "square " + currentVinil;
            }
			currentButton = currentVinil;
			UpdateButton ();
            // The saved id is always the counter value after this call's increment, whichever
            // branch ran.
            PlayerPrefs.SetInt("idButtonVinil", currentVinil);
        }


}
