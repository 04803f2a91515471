/*
 * Adds one flag or flame vinyl decal per call. Each public method bumps the shared currentVinil
 * counter. It then checks which side ButtonVilnilManager.instanceVinil selects and instantiates a
 * decal prefab from Resources at the left, right or floor anchor, plus a matching UI button prefab
 * at the left, right or top panel. The new number is written into both the decal's VinilsPosition
 * and the button's ButtonSelect, and the matching scroll list is told to recompute its length.
 * Every method then makes that number the current button, calls UpdateButton and stores it in
 * PlayerPrefs under idButtonVinil. The flag methods also send a named analytics event.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;

public partial class ManagerVinils : MonoBehaviour {

    /// <summary>
    /// Creates flag decal 5. The three blocks below differ only in anchor, panel, scroll list and
    /// two side codes. For instanceVinil 0 the decal goes to leftPosition with startPos 0 and its
    /// button to the left panel with parentNumber 1. For 1 it goes to the right side (codes 1 and
    /// 2), and for 2 to the floor anchor and top panel (codes 2 and 3). So in every block
    /// parentNumber is startPos plus one.
    /// </summary>
    public void Flag_5() {
        // Set before anything is created, so deleteAllVinil is true once a decal has been added
        // through this path; this method only sets it and never clears it.
        deleteAllVinil = true;
        // Incremented before use, so the new decal takes the next number. If currentVinil was 4 on
        // entry, the decal, its button, currentButton and the saved PlayerPrefs value all become
        // 5. The increment also happens when instanceVinil matches none of the three blocks; a
        // number is then used up with no decal or button created.
        currentVinil++;
        GameObject vinil, vinilButton;
        // Three separate if tests rather than else-if, each comparing the same static value, so at
        // most one block runs for a given value of instanceVinil.
        if (ButtonVilnilManager.instanceVinil == 0) {
            // Resources.Load takes a path relative to a Resources folder, without file extension.
            // The as cast yields null when the asset is missing or is not a GameObject, and
            // Instantiate then throws, leaving currentVinil already incremented.
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flag/Flag_5", typeof(GameObject)) as GameObject, leftPosition.position, leftPosition.rotation);
            // The button is a separate prefab from the decal. Instantiate is called without a
            // parent, so it is created at the scene root at the left panel's world position and
            // rotation.
            vinilButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flag/flag_5", typeof(GameObject)) as GameObject, transformLeftPanel.position, transformLeftPanel.rotation);
            // GetComponent is called on each line rather than cached. If the prefab lacks
            // VinilsPosition the lookup yields null and the assignment throws, after the decal has
            // already been instantiated.
            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            // startPos records the side the decal was created on: 0 for the left anchor here, 1
            // for right, 2 for the floor.
            vinil.GetComponent<VinilsPosition>().startPos = 0;
            vinilButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            // parentNumber codes the same side starting from 1: 1 left, 2 right, 3 top, which is
            // always one more than the decal's startPos.
            vinilButton.GetComponent<ButtonSelect>().parentNumber = 1;
            // Called after the button has been instantiated, so the left list's length is
            // recomputed with the new button already in the scene.
            scrollLeft.UpdateLenght();
            // The scene object's name is the prefix plus the new number, e.g. "flag 5" when
            // currentVinil is 5. That number is unrelated to the 5 in the method's own name.
            vinil.name = "flag " + currentVinil;
        }
        // Right side: the same steps with rightPosition, transformRightPanel, startPos 1,
        // parentNumber 2 and scrollRight.
        if (ButtonVilnilManager.instanceVinil == 1) {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flag/Flag_5", typeof(GameObject)) as GameObject, rightPosition.position, rightPosition.rotation);
            vinilButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flag/flag_5", typeof(GameObject)) as GameObject, transformRightPanel.position, transformRightPanel.rotation);
            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 1;
            vinilButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilButton.GetComponent<ButtonSelect>().parentNumber = 2;
            scrollRight.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        // Floor case: the decal comes from the Roof subfolder with a _roof_ name, while the button
        // uses the same flag_5 UI prefab as the side cases.
        if (ButtonVilnilManager.instanceVinil == 2) {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flag/Roof/Flag_roof_5", typeof(GameObject)) as GameObject, floorPosition.position, floorPosition.rotation);
            vinilButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flag/flag_5", typeof(GameObject)) as GameObject, transformTopPanel.position, transformTopPanel.rotation);
            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 2;
            vinilButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilButton.GetComponent<ButtonSelect>().parentNumber = 3;
            scrollTop.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        // Set after the three blocks, so the newest number becomes current even when no block ran.
        currentButton = currentVinil;
        // UpdateButton runs only after currentButton is assigned, so it sees the new number.
        UpdateButton();
        // Persists the last created number under the key idButtonVinil; each call overwrites the
        // previous value.
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
        // Sends the event by name only; the dictionary is empty, so no parameters are attached.
        Analytics.CustomEvent("vinil flag 5", new Dictionary<string, object>());
    }
    /// <summary>
    /// Same sequence as Flag_5, using the flag 6 decal, roof and button prefabs and the event name
    /// vinil flag 6.
    /// </summary>
    public void Flag_6() {
        deleteAllVinil = true;
        // Each call adds exactly one to the shared counter, so two calls in a row produce decals
        // numbered consecutively, e.g. 6 then 7.
        currentVinil++;
        GameObject vinil, vinilButton;
        if (ButtonVilnilManager.instanceVinil == 0) {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flag/Flag_6", typeof(GameObject)) as GameObject, leftPosition.position, leftPosition.rotation);
            vinilButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flag/flag_6", typeof(GameObject)) as GameObject, transformLeftPanel.position, transformLeftPanel.rotation);
            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 0;
            vinilButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilButton.GetComponent<ButtonSelect>().parentNumber = 1;
            scrollLeft.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 1) {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flag/Flag_6", typeof(GameObject)) as GameObject, rightPosition.position, rightPosition.rotation);
            vinilButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flag/flag_6", typeof(GameObject)) as GameObject, transformRightPanel.position, transformRightPanel.rotation);
            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 1;
            vinilButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilButton.GetComponent<ButtonSelect>().parentNumber = 2;
            scrollRight.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 2) {
            // On the floor the prefab is loaded from flag/Roof/Flag_roof_6 and placed at
            // floorPosition with that anchor's rotation.
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flag/Roof/Flag_roof_6", typeof(GameObject)) as GameObject, floorPosition.position, floorPosition.rotation);
            vinilButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flag/flag_6", typeof(GameObject)) as GameObject, transformTopPanel.position, transformTopPanel.rotation);
            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 2;
            vinilButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilButton.GetComponent<ButtonSelect>().parentNumber = 3;
            scrollTop.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        currentButton = currentVinil;
        UpdateButton();
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
        Analytics.CustomEvent("vinil flag 6", new Dictionary<string, object>());
    }
    /// <summary>
    /// Same sequence for flag 7; only the resource paths and the event name differ from the other
    /// flag methods.
    /// </summary>
    public void Flag_7() {
        deleteAllVinil = true;
        currentVinil++;
        GameObject vinil, vinilButton;
        if (ButtonVilnilManager.instanceVinil == 0) {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flag/Flag_7", typeof(GameObject)) as GameObject, leftPosition.position, leftPosition.rotation);
            vinilButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flag/flag_7", typeof(GameObject)) as GameObject, transformLeftPanel.position, transformLeftPanel.rotation);
            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 0;
            vinilButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilButton.GetComponent<ButtonSelect>().parentNumber = 1;
            scrollLeft.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 1) {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flag/Flag_7", typeof(GameObject)) as GameObject, rightPosition.position, rightPosition.rotation);
            vinilButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flag/flag_7", typeof(GameObject)) as GameObject, transformRightPanel.position, transformRightPanel.rotation);
            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 1;
            vinilButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilButton.GetComponent<ButtonSelect>().parentNumber = 2;
            scrollRight.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        // The floor block calls scrollTop, matching the top panel where its button is placed.
        if (ButtonVilnilManager.instanceVinil == 2) {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flag/Roof/Flag_roof_7", typeof(GameObject)) as GameObject, floorPosition.position, floorPosition.rotation);
            vinilButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flag/flag_7", typeof(GameObject)) as GameObject, transformTopPanel.position, transformTopPanel.rotation);
            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 2;
            vinilButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilButton.GetComponent<ButtonSelect>().parentNumber = 3;
            scrollTop.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        currentButton = currentVinil;
        UpdateButton();
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
        Analytics.CustomEvent("vinil flag 7", new Dictionary<string, object>());
    }
    /// <summary>
    /// Same sequence for flag 8, with paths ending in _8 and the event vinil flag 8.
    /// </summary>
    public void Flag_8() {
        deleteAllVinil = true;
        currentVinil++;
        GameObject vinil, vinilButton;
        if (ButtonVilnilManager.instanceVinil == 0) {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flag/Flag_8", typeof(GameObject)) as GameObject, leftPosition.position, leftPosition.rotation);
            vinilButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flag/flag_8", typeof(GameObject)) as GameObject, transformLeftPanel.position, transformLeftPanel.rotation);
            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 0;
            vinilButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilButton.GetComponent<ButtonSelect>().parentNumber = 1;
            scrollLeft.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 1) {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flag/Flag_8", typeof(GameObject)) as GameObject, rightPosition.position, rightPosition.rotation);
            vinilButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flag/flag_8", typeof(GameObject)) as GameObject, transformRightPanel.position, transformRightPanel.rotation);
            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 1;
            vinilButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilButton.GetComponent<ButtonSelect>().parentNumber = 2;
            scrollRight.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 2) {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flag/Roof/Flag_roof_8", typeof(GameObject)) as GameObject, floorPosition.position, floorPosition.rotation);
            vinilButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flag/flag_8", typeof(GameObject)) as GameObject, transformTopPanel.position, transformTopPanel.rotation);
            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 2;
            vinilButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilButton.GetComponent<ButtonSelect>().parentNumber = 3;
            scrollTop.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        currentButton = currentVinil;
        UpdateButton();
        // The saved value is the counter after this call's increment, for example 8 when it was 7
        // on entry.
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
        Analytics.CustomEvent("vinil flag 8", new Dictionary<string, object>());
    }
    /// <summary>
    /// Same sequence for flag 9, with paths ending in _9 and the event vinil flag 9.
    /// </summary>
    public void Flag_9() {
        deleteAllVinil = true;
        currentVinil++;
        GameObject vinil, vinilButton;
        if (ButtonVilnilManager.instanceVinil == 0) {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flag/Flag_9", typeof(GameObject)) as GameObject, leftPosition.position, leftPosition.rotation);
            vinilButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flag/flag_9", typeof(GameObject)) as GameObject, transformLeftPanel.position, transformLeftPanel.rotation);
            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 0;
            vinilButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilButton.GetComponent<ButtonSelect>().parentNumber = 1;
            scrollLeft.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 1) {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flag/Flag_9", typeof(GameObject)) as GameObject, rightPosition.position, rightPosition.rotation);
            vinilButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flag/flag_9", typeof(GameObject)) as GameObject, transformRightPanel.position, transformRightPanel.rotation);
            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 1;
            vinilButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilButton.GetComponent<ButtonSelect>().parentNumber = 2;
            scrollRight.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        // instanceVinil 2 selects the floor anchor; any value other than 0, 1 or 2 selects no
        // block at all.
        if (ButtonVilnilManager.instanceVinil == 2) {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flag/Roof/Flag_roof_9", typeof(GameObject)) as GameObject, floorPosition.position, floorPosition.rotation);
            vinilButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flag/flag_9", typeof(GameObject)) as GameObject, transformTopPanel.position, transformTopPanel.rotation);
            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 2;
            vinilButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilButton.GetComponent<ButtonSelect>().parentNumber = 3;
            scrollTop.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        currentButton = currentVinil;
        UpdateButton();
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
        Analytics.CustomEvent("vinil flag 9", new Dictionary<string, object>());
    }
    /// <summary>
    /// Same sequence for flag 10; the resource paths end in _10 and the event is vinil flag 10.
    /// </summary>
    public void Flag_10() {
        deleteAllVinil = true;
        currentVinil++;
        GameObject vinil, vinilButton;
        if (ButtonVilnilManager.instanceVinil == 0) {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flag/Flag_10", typeof(GameObject)) as GameObject, leftPosition.position, leftPosition.rotation);
            vinilButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flag/flag_10", typeof(GameObject)) as GameObject, transformLeftPanel.position, transformLeftPanel.rotation);
            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 0;
            vinilButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilButton.GetComponent<ButtonSelect>().parentNumber = 1;
            scrollLeft.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 1) {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flag/Flag_10", typeof(GameObject)) as GameObject, rightPosition.position, rightPosition.rotation);
            vinilButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flag/flag_10", typeof(GameObject)) as GameObject, transformRightPanel.position, transformRightPanel.rotation);
            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 1;
            vinilButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilButton.GetComponent<ButtonSelect>().parentNumber = 2;
            scrollRight.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 2) {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flag/Roof/Flag_roof_10", typeof(GameObject)) as GameObject, floorPosition.position, floorPosition.rotation);
            vinilButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flag/flag_10", typeof(GameObject)) as GameObject, transformTopPanel.position, transformTopPanel.rotation);
            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 2;
            vinilButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilButton.GetComponent<ButtonSelect>().parentNumber = 3;
            scrollTop.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        currentButton = currentVinil;
        UpdateButton();
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
        // Event names carry the flag number as plain text, so each flag method reports under its
        // own event name.
        Analytics.CustomEvent("vinil flag 10", new Dictionary<string, object>());
    }
    /// <summary>
    /// Creates flame decal 1 with the same steps as the flag methods, loading from the flame
    /// folders instead. Unlike the flag methods, it sends no analytics event after saving the
    /// number.
    /// </summary>
    public void Flame_1() {
        deleteAllVinil = true;
        currentVinil++;
        GameObject vinil, vinilButton;
        if (ButtonVilnilManager.instanceVinil == 0) {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flame/Flame_1", typeof(GameObject)) as GameObject, leftPosition.position, leftPosition.rotation);
            vinilButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flame/flame_1", typeof(GameObject)) as GameObject, transformLeftPanel.position, transformLeftPanel.rotation);
            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 0;
            vinilButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilButton.GetComponent<ButtonSelect>().parentNumber = 1;
            scrollLeft.UpdateLenght();
            // The name uses the same "flag " prefix as the flag methods, so a flame decal numbered
            // 12 is named "flag 12".
            vinil.name = "flag " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 1) {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flame/Flame_1", typeof(GameObject)) as GameObject, rightPosition.position, rightPosition.rotation);
            vinilButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flame/flame_1", typeof(GameObject)) as GameObject, transformRightPanel.position, transformRightPanel.rotation);
            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 1;
            vinilButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilButton.GetComponent<ButtonSelect>().parentNumber = 2;
            scrollRight.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 2) {
            // The floor prefab comes from flame/Roof/Flame_roof_1, while the button prefab stays
            // UiButton/flame/flame_1 for all three sides.
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flame/Roof/Flame_roof_1", typeof(GameObject)) as GameObject, floorPosition.position, floorPosition.rotation);
            vinilButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flame/flame_1", typeof(GameObject)) as GameObject, transformTopPanel.position, transformTopPanel.rotation);
            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 2;
            vinilButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilButton.GetComponent<ButtonSelect>().parentNumber = 3;
            scrollTop.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        currentButton = currentVinil;
        UpdateButton();
        // The method ends after storing the number; no analytics call follows.
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
    }
    /// <summary>
    /// Same sequence as Flame_1 with the flame 2 prefabs, and likewise no analytics event.
    /// </summary>
    public void Flame_2() {
        deleteAllVinil = true;
        currentVinil++;
        GameObject vinil, vinilButton;
        if (ButtonVilnilManager.instanceVinil == 0) {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flame/Flame_2", typeof(GameObject)) as GameObject, leftPosition.position, leftPosition.rotation);
            vinilButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flame/flame_2", typeof(GameObject)) as GameObject, transformLeftPanel.position, transformLeftPanel.rotation);
            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 0;
            vinilButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilButton.GetComponent<ButtonSelect>().parentNumber = 1;
            scrollLeft.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 1) {
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flame/Flame_2", typeof(GameObject)) as GameObject, rightPosition.position, rightPosition.rotation);
            vinilButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flame/flame_2", typeof(GameObject)) as GameObject, transformRightPanel.position, transformRightPanel.rotation);
            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 1;
            vinilButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilButton.GetComponent<ButtonSelect>().parentNumber = 2;
            scrollRight.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        if (ButtonVilnilManager.instanceVinil == 2) {
            // The floor case loads flame/Roof/Flame_roof_2, placed at floorPosition, with its
            // button at the top panel.
            vinil = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/flame/Roof/Flame_roof_2", typeof(GameObject)) as GameObject, floorPosition.position, floorPosition.rotation);
            vinilButton = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/flame/flame_2", typeof(GameObject)) as GameObject, transformTopPanel.position, transformTopPanel.rotation);
            vinil.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            vinil.GetComponent<VinilsPosition>().startPos = 2;
            vinilButton.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            vinilButton.GetComponent<ButtonSelect>().parentNumber = 3;
            scrollTop.UpdateLenght();
            vinil.name = "flag " + currentVinil;
        }
        currentButton = currentVinil;
        UpdateButton();
        // As in every method here, the stored idButtonVinil equals currentButton and the numbers
        // given to the new decal and its button.
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
    }
}
