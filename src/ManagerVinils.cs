/*
 * Spawns colour decal prefabs at one of three spawn points, each with a matching UI button on the
 * matching scroll panel, and numbers each pair from a shared static counter that is saved to
 * PlayerPrefs. Start must run first. It resolves the spawn points by scene object name and the
 * panel components that Color_1 to Color_6 use, then starts UpdateVinils, which restores the
 * counter once the first frame has ended. ButtonVilnilManager.instanceVinil picks the target: 0
 * for left, 1 for right, and 2 for the floor spawn with the roof prefab variant. The public static
 * flags are only written here: Delete and DeleteAll set some to false for one frame, and the side
 * and mirror handlers clear others while swapping paired buttons.
 */
using System.Collections; 
using System.Collections.Generic; 
using UnityEngine.Analytics;

using UnityEngine; 
using UnityEngine.UI;

public partial class ManagerVinils : MonoBehaviour {    public Transform leftPosition;
    /// <summary>
    /// rightPosition and floorPosition, like leftPosition, are replaced in Start by the transforms
    /// of scene objects found by name, so inspector values for these three do not survive Start.
    /// </summary>
    public Transform rightPosition;
    public Transform floorPosition;
    /// <summary>
    /// The three panel objects must be assigned in the inspector. Start reads their Transform and
    /// PanelScrollBottom, and an unassigned one makes Start throw before UpdateVinils is started.
    /// </summary>
    public GameObject leftPanel;
    public GameObject rightPanel;
    public GameObject topPanel;
    /// <summary>
    /// Spawned UI buttons copy the position and rotation of these panel transforms. The Instantiate
    /// calls here give them no parent.
    /// </summary>
    public Transform transformLeftPanel;
    public Transform transformRightPanel;
    public Transform transformTopPanel;
    /// <summary>
    /// Each of these gets UpdateLenght only after a button is spawned on its own panel, so a
    /// placement refreshes one panel and leaves the other two alone.
    /// </summary>
    public PanelScrollBottom scrollLeft;
    public PanelScrollBottom scrollRight;
    public PanelScrollBottom scrollTop;
    ButtonVilnilManager buttonManager;

    /// <summary>
    /// doubleSide and oneSide start true and are set to false by DoubleSudes and OneSides
    /// respectively. No method in this class sets either back to true, and being static they keep
    /// their value across instances.
    /// </summary>
    public static bool doubleSide = true;
    public static bool oneSide = true;

    /// <summary>
    /// mirror and mirrorOff follow the same pattern: Mirror clears mirror, and OffMirror clears
    /// mirrorOff.
    /// </summary>
    public static bool mirror = true;
    public static bool mirrorOff = true;

    /// <summary>
    /// deleteObj and deleteBut are false only from a Delete call until the end of that frame, when
    /// DeleteReturn sets both back to true.
    /// </summary>
    public static bool deleteObj = true;
    public static bool deleteBut = true;

    /// <summary>
    /// deleteAllVinil is lowered by DeleteAll and raised again by DeleteAllReturn at the end of the
    /// frame. Every Color_N call also forces it to true.
    /// </summary>
    public static bool deleteAllVinil = true;

    public  bool instalMoney = true;

    public  GoldManager goldManager;
    public GameObject butDoubleSides;
    public GameObject butOneSide;

    public GameObject butMorrorOn;
    public GameObject butMirrorOff;

    public GameObject panelColor;

    /// <summary>
    /// Threshold that GoldBuy compares against the stored Gold value. UpdateVinils sets it to 0 and
    /// writes it into goldInstal.
    /// </summary>
    public  int gold;
    public Text goldInstal;
    public GameObject butBuyGold;
    public  GameObject textNotMoney;

    public GameObject butBackOpenPanel;
    
    /// <summary>
    /// Running id shared by all instances. Each Color_N increments it before spawning, so after a
    /// saved value of 4 the next pair gets id 5. It is saved under idButtonVinil and reloaded by
    /// UpdateVinils.
    /// </summary>
    public static int currentVinil;
    /// <summary>
    /// Set equal to currentVinil after each placement, so it holds the id of the most recently
    /// spawned pair.
    /// </summary>
    public static int currentButton;

    SaveLoadMenu saves;



    /// <summary>
    /// Order matters here: the spawn transforms and panel components must be resolved before any
    /// Color_N call, because those methods dereference them without checks. UpdateVinils is started
    /// last, after all lookups have succeeded.
    /// </summary>
    void Start() {
        saves = GetComponent<SaveLoadMenu>();
        // Resets placement to the left spawn point (value 0) whenever this component starts,
        // whatever value the static held before.
        ButtonVilnilManager.instanceVinil = 0;
        // ZPlayerPrefs is initialised here, before GoldBuy can read Gold through it. The two
        // string arguments are passed exactly as written.
        ZPlayerPrefs.Initialize("PREFS_PASSWORD_PLACEHOLDER", "PREFS_SALT_PLACEHOLDER");

        //LeftPanel
        GameObject startPositionL = GameObject.Find("LeftIntastiateVinil");
        // GameObject.Find returns null when no active object has the name. This .transform access
        // then throws, and the rest of Start, including starting UpdateVinils, does not run.
        leftPosition = startPositionL.transform;
        //RightPanel
        GameObject startPositionR = GameObject.Find("RightIntastiateVinil");
        rightPosition = startPositionR.transform;
        //RoofPanel
        GameObject startPositionRoof = GameObject.Find("FloorIntastiateVinil");
        // Roof decals spawn at the transform of the object found under this name.
        floorPosition = startPositionRoof.transform;



        //LeftControllerPanel
        buttonManager = GetComponent<ButtonVilnilManager>();
        // Each panel transform and scroll component is read from its assigned panel object,
        // replacing any inspector value in the matching field.
        transformLeftPanel = leftPanel.GetComponent<Transform>();
        scrollLeft = leftPanel.GetComponent<PanelScrollBottom>();
        //RightControllerPanel
        transformRightPanel = rightPanel.GetComponent<Transform>();
        scrollRight = rightPanel.GetComponent<PanelScrollBottom>();
        //TopControllerPanel
        transformTopPanel = topPanel.GetComponent<Transform>();
        scrollTop = topPanel.GetComponent<PanelScrollBottom>();

        // StartCoroutine runs UpdateVinils up to its first yield now. The PlayerPrefs read happens
        // only at the end of this frame.
        StartCoroutine(UpdateVinils());
    }

    public void LoadPanel() {
    }

    /// <summary>
    /// Example: a stored Gold of 30 with gold 50 gives 30 &lt; 50, so the buy button is shown. With
    /// gold at 0, as UpdateVinils leaves it, any non-negative Gold hides it. Every call also sends
    /// the "change vinil" analytics event with an empty parameter dictionary, so a single Delete
    /// sends it twice: once at once and once a frame later.
    /// </summary>
    public  void GoldBuy() {
        if(ZPlayerPrefs.GetInt("Gold") < gold){
            butBuyGold.SetActive(true);
        }
        else{
            butBuyGold.SetActive(false);
        }
        
        Analytics.CustomEvent("change vinil", new Dictionary<string, object>());
    }

    /// <summary>
    /// Only reveals butBackOpenPanel. No method in this class hides it again.
    /// </summary>
    public void ChangeVinil() {
        butBackOpenPanel.SetActive(true);
    }


    /// <summary>
    /// Waits until the end of the first frame, by which time the Start methods of objects active at
    /// load have run. It then continues numbering from the id saved by the last Color_N call.
    /// PlayerPrefs.GetInt returns 0 when the key is absent, so a first run starts ids at 1.
    /// </summary>
    public IEnumerator UpdateVinils() {
        yield return new WaitForEndOfFrame();

        currentVinil = PlayerPrefs.GetInt("idButtonVinil");
        // Resets the gold threshold and shows it in goldInstal as "0".
        gold = 0;
        goldInstal.text = gold.ToString();
    }



    /// <summary>
    /// Puts both toggle pairs back to their first state, with the double-sides and mirror-on
    /// buttons visible, without touching the static flags. Each Color_N calls it, so a new decal
    /// always starts with this button layout.
    /// </summary>
    public void UpdateButton() {
        butDoubleSides.SetActive(true);
        butOneSide.SetActive(false);
        butMorrorOn.SetActive(true);
        butMirrorOff.SetActive(false);
        SoundGarage.PlayButtonClick();
    }

    /// <summary>
    /// Hides butDoubleSides and shows butOneSide, the inverse of OneSides. The pair stays mutually
    /// exclusive as long as only these handlers and UpdateButton change it.
    /// </summary>
    public void DoubleSudes() {
        doubleSide = false;
        butDoubleSides.SetActive(false);
        butOneSide.SetActive(true);
        SoundGarage.PlayButtonClick();
        
    }

    /// <summary>
    /// Swaps the pair back, but clears oneSide instead of restoring doubleSide. After DoubleSudes
    /// then OneSides, both flags are false while the buttons look as UpdateButton leaves them.
    /// </summary>
    public void OneSides() {
        oneSide = false;
        butDoubleSides.SetActive(true);
        butOneSide.SetActive(false);
        SoundGarage.PlayButtonClick();
        
    }

    /// <summary>
    /// Same swap pattern for the mirror pair. Mirror hides the on button and clears mirror.
    /// </summary>
    public void Mirror() {
        butMorrorOn.SetActive(false);
        butMirrorOff.SetActive(true);
        mirror = false;
        SoundGarage.PlayButtonClick();
        
    }

    /// <summary>
    /// After Mirror then OffMirror, the buttons are back in the UpdateButton layout, while mirror
    /// and mirrorOff are both false.
    /// </summary>
    public void OffMirror() {
        butMorrorOn.SetActive(true);
        butMirrorOff.SetActive(false);
        mirrorOff = false;
        SoundGarage.PlayButtonClick();
        
    }

    /// <summary>
    /// Lowers both delete flags for the rest of the current frame. StartCoroutine runs DeleteReturn
    /// only up to its first yield, so the flags stay false until end of frame. At that point they
    /// are raised and GoldBuy runs a second time.
    /// </summary>
    public void Delete() {
        deleteObj = false;
        deleteBut = false;
        StartCoroutine(DeleteReturn());
        GoldBuy();
        SoundGarage.PlayButtonClick();
    }

    /// <summary>
    /// Same one-frame pulse for deleteAllVinil. The click sound plays before the coroutine starts,
    /// and GoldBuy runs only after the flag has been restored.
    /// </summary>
    public void DeleteAll() {
        deleteAllVinil = false;
        SoundGarage.PlayButtonClick();
        StartCoroutine(DeleteAllReturn());
    }

    /// <summary>
    /// WaitForEndOfFrame resumes after the frame's updates and rendering. The flags therefore read
    /// false for the rest of the frame in which Delete was called, including any Update or
    /// LateUpdate still to run in it.
    /// </summary>
    IEnumerator DeleteReturn() {
        yield return new WaitForEndOfFrame();
        deleteObj = true;
        deleteBut = true;
        GoldBuy();
    }

    /// <summary>
    /// Counterpart of DeleteReturn for deleteAllVinil. A Color_N call in the same frame raises the
    /// flag before this does.
    /// </summary>
    IEnumerator DeleteAllReturn() {
        yield return new WaitForEndOfFrame();
        deleteAllVinil = true;
        
        GoldBuy();
    }

    /// <summary>
    /// Spawns decal variant 1 and its UI button on the side chosen by
    /// ButtonVilnilManager.instanceVinil. Example: currentVinil 4 and instanceVinil 1 give id 5, a
    /// decal at rightPosition named "color 5" with startPos 1, and a button at the right panel with
    /// currentNumber 5 and parentNumber 2, followed by scrollRight.UpdateLenght. For an
    /// instanceVinil outside 0 to 2, no branch runs, but the id is still consumed and saved.
    /// </summary>
    public void Color_1() {
        // Raised here, so a placement made in the same frame as DeleteAll ends that flag's false
        // pulse early.
        deleteAllVinil = true;
        // Incremented before use, so the new decal and its button share one id, one above the
        // previous value.
        currentVinil++;

        GameObject intatiaveColorLeft, intatiaveColorRight;

        // Each branch tests instanceVinil for one value. The decal's startPos is 0, 1 or 2 and the
        // button's parentNumber is 1, 2 or 3, for left, right and top respectively.
        if (ButtonVilnilManager.instanceVinil == 0) {
            // Resources.Load returns null when no asset exists at the path, and Instantiate then
            // throws, leaving the counter already incremented but not saved.
            intatiaveColorLeft = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/color_image/Color_1", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
            intatiaveColorLeft.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            intatiaveColorLeft.GetComponent<VinilsPosition>().startPos = 0;
            
            // The button prefab copies the panel's position and rotation. Its scroll panel is
            // refreshed right after its ids are set.
            intatiaveColorRight = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/color_image/color_1", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
            intatiaveColorRight.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            intatiaveColorRight.GetComponent<ButtonSelect>().parentNumber = 1;
            scrollLeft.UpdateLenght();
            // Only the decal is renamed, so its scene name follows the id, for example "color 5".
            // The button keeps the default clone name from Instantiate.
            intatiaveColorLeft.name = "color " + currentVinil;
        }

        if (ButtonVilnilManager.instanceVinil == 1) {
            intatiaveColorLeft = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/color_image/Color_1", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
            intatiaveColorLeft.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            intatiaveColorLeft.GetComponent<VinilsPosition>().startPos = 1;

            intatiaveColorRight = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/color_image/color_1", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
            intatiaveColorRight.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            intatiaveColorRight.GetComponent<ButtonSelect>().parentNumber = 2;
            scrollRight.UpdateLenght();
            intatiaveColorLeft.name = "color " + currentVinil;
        }

        if (ButtonVilnilManager.instanceVinil == 2) {
            // The floor branch loads the roof variant of the decal prefab from the Roof folder,
            // while its button uses the same prefab as the side branches.
            intatiaveColorLeft = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/color_image/Roof/Color_roof_1", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
            intatiaveColorLeft.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            intatiaveColorLeft.GetComponent<VinilsPosition>().startPos = 2;

            intatiaveColorRight = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/color_image/color_1", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
            intatiaveColorRight.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            intatiaveColorRight.GetComponent<ButtonSelect>().parentNumber = 3;
            scrollTop.UpdateLenght();
            intatiaveColorLeft.name = "color " + currentVinil;
        }

        // Records the id as the current button, resets the toggle buttons, and saves the id so
        // UpdateVinils resumes numbering from it on the next start.
        currentButton = currentVinil;
        UpdateButton();
        // PlayerPrefs writes are kept in memory until Unity saves them on a normal quit or an
        // explicit PlayerPrefs.Save.
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);
        Analytics.CustomEvent("vinil color 1", new Dictionary<string, object>());

    }
    


    /// <summary>
    /// Same flow as Color_1, with the variant 2 decal and button prefabs and the "vinil color 2"
    /// event. Only the asset paths and the event name differ.
    /// </summary>
    public void Color_2() {
        deleteAllVinil = true;
        currentVinil++;

        GameObject intatiaveColorLeft, intatiaveColorRight;

        // Left and right decals share one prefab and differ only in spawn transform, startPos and
        // the panel that receives the button.
        if (ButtonVilnilManager.instanceVinil == 0) {
            intatiaveColorLeft = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/color_image/Color_2", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
            intatiaveColorLeft.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            intatiaveColorLeft.GetComponent<VinilsPosition>().startPos = 0;

            intatiaveColorRight = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/color_image/color_2", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
            intatiaveColorRight.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            intatiaveColorRight.GetComponent<ButtonSelect>().parentNumber = 1;
            scrollLeft.UpdateLenght();
            intatiaveColorLeft.name = "color " + currentVinil;
        }

        if (ButtonVilnilManager.instanceVinil == 1) {
            intatiaveColorLeft = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/color_image/Color_2", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
            intatiaveColorLeft.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            intatiaveColorLeft.GetComponent<VinilsPosition>().startPos = 1;

            intatiaveColorRight = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/color_image/color_2", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
            intatiaveColorRight.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            intatiaveColorRight.GetComponent<ButtonSelect>().parentNumber = 2;
            scrollRight.UpdateLenght();
            intatiaveColorLeft.name = "color " + currentVinil;
        }

        // Roof variant 2 spawns at floorPosition, and its button joins the top panel with
        // parentNumber 3.
        if (ButtonVilnilManager.instanceVinil == 2) {
            intatiaveColorLeft = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/color_image/Roof/Color_roof_2", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
            intatiaveColorLeft.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
            intatiaveColorLeft.GetComponent<VinilsPosition>().startPos = 2;

            intatiaveColorRight = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/color_image/color_2", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
            intatiaveColorRight.GetComponent<ButtonSelect>().currentNumber = currentVinil;
            intatiaveColorRight.GetComponent<ButtonSelect>().parentNumber = 3;
            scrollTop.UpdateLenght();
            intatiaveColorLeft.name = "color " + currentVinil;
        }

        // Shared tail: with instanceVinil 0 and a previous id of 7, this stores 8 in currentButton
        // and under idButtonVinil.
        currentButton = currentVinil;
        UpdateButton();
        PlayerPrefs.SetInt("idButtonVinil", currentVinil);

        Analytics.CustomEvent("vinil color 2", new Dictionary<string, object>());
    }


        /// <summary>
        /// Variant 3 of the Color_1 flow. Only the prefab paths and the "vinil color 3" event
        /// differ.
        /// </summary>
        public void Color_3() {
            deleteAllVinil = true;
            currentVinil++;

        GameObject intatiaveColorLeft, intatiaveColorRight;

            if (ButtonVilnilManager.instanceVinil == 0) {
                intatiaveColorLeft = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/color_image/Color_3", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
                intatiaveColorLeft.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
                intatiaveColorLeft.GetComponent<VinilsPosition>().startPos = 0;

                intatiaveColorRight = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/color_image/color_3", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
                intatiaveColorRight.GetComponent<ButtonSelect>().currentNumber = currentVinil;
                intatiaveColorRight.GetComponent<ButtonSelect>().parentNumber = 1;
                scrollLeft.UpdateLenght();
                intatiaveColorLeft.name = "color " + currentVinil;
            }

            // As in every Color_N, this branch runs only for instanceVinil 1 and sets startPos 1
            // and parentNumber 2.
            if (ButtonVilnilManager.instanceVinil == 1) {
                intatiaveColorLeft = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/color_image/Color_3", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
                intatiaveColorLeft.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
                intatiaveColorLeft.GetComponent<VinilsPosition>().startPos = 1;

                intatiaveColorRight = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/color_image/color_3", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
                intatiaveColorRight.GetComponent<ButtonSelect>().currentNumber = currentVinil;
                intatiaveColorRight.GetComponent<ButtonSelect>().parentNumber = 2;
                scrollRight.UpdateLenght();
                intatiaveColorLeft.name = "color " + currentVinil;
            }

            // Uses the roof decal prefab for variant 3 and the shared variant 3 button prefab.
            if (ButtonVilnilManager.instanceVinil == 2) {
                intatiaveColorLeft = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/color_image/Roof/Color_roof_3", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
                intatiaveColorLeft.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
                intatiaveColorLeft.GetComponent<VinilsPosition>().startPos = 2;

                intatiaveColorRight = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/color_image/color_3", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
                intatiaveColorRight.GetComponent<ButtonSelect>().currentNumber = currentVinil;
                intatiaveColorRight.GetComponent<ButtonSelect>().parentNumber = 3;
                scrollTop.UpdateLenght();
                intatiaveColorLeft.name = "color " + currentVinil;
            }

            currentButton = currentVinil;
            UpdateButton();
            PlayerPrefs.SetInt("idButtonVinil", currentVinil);

            Analytics.CustomEvent("vinil color 3", new Dictionary<string, object>());
        }


        /// <summary>
        /// Variant 4 of the Color_1 flow, reporting the "vinil color 4" event.
        /// </summary>
        public void Color_4() {
            deleteAllVinil = true;
            currentVinil++;

        GameObject intatiaveColorLeft, intatiaveColorRight;

            // A missing prefab at either path throws at Instantiate, after currentVinil has
            // already been incremented for this call.
            if (ButtonVilnilManager.instanceVinil == 0) {
                intatiaveColorLeft = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/color_image/Color_4", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
                intatiaveColorLeft.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
                intatiaveColorLeft.GetComponent<VinilsPosition>().startPos = 0;

                intatiaveColorRight = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/color_image/color_4", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
                intatiaveColorRight.GetComponent<ButtonSelect>().currentNumber = currentVinil;
                intatiaveColorRight.GetComponent<ButtonSelect>().parentNumber = 1;
                scrollLeft.UpdateLenght();
                intatiaveColorLeft.name = "color " + currentVinil;
            }

            if (ButtonVilnilManager.instanceVinil == 1) {
                intatiaveColorLeft = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/color_image/Color_4", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
                intatiaveColorLeft.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
                intatiaveColorLeft.GetComponent<VinilsPosition>().startPos = 1;

                intatiaveColorRight = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/color_image/color_4", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
                intatiaveColorRight.GetComponent<ButtonSelect>().currentNumber = currentVinil;
                intatiaveColorRight.GetComponent<ButtonSelect>().parentNumber = 2;
                scrollRight.UpdateLenght();
                intatiaveColorLeft.name = "color " + currentVinil;
            }

            // Roof variant 4 spawns at floorPosition, and scrollTop is refreshed after its button
            // is created.
            if (ButtonVilnilManager.instanceVinil == 2) {
                intatiaveColorLeft = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/color_image/Roof/Color_roof_4", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
                intatiaveColorLeft.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
                intatiaveColorLeft.GetComponent<VinilsPosition>().startPos = 2;

                intatiaveColorRight = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/color_image/color_4", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
                intatiaveColorRight.GetComponent<ButtonSelect>().currentNumber = currentVinil;
                intatiaveColorRight.GetComponent<ButtonSelect>().parentNumber = 3;
                scrollTop.UpdateLenght();
                intatiaveColorLeft.name = "color " + currentVinil;
            }

            currentButton = currentVinil;
            UpdateButton();
            PlayerPrefs.SetInt("idButtonVinil", currentVinil);

            Analytics.CustomEvent("vinil color 4", new Dictionary<string, object>());
        }


        /// <summary>
        /// Variant 5 of the Color_1 flow, reporting the "vinil color 5" event.
        /// </summary>
        public void Color_5() {
            deleteAllVinil = true;
            currentVinil++;

        GameObject intatiaveColorLeft, intatiaveColorRight;

            if (ButtonVilnilManager.instanceVinil == 0) {
                intatiaveColorLeft = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/color_image/Color_5", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
                intatiaveColorLeft.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
                intatiaveColorLeft.GetComponent<VinilsPosition>().startPos = 0;

                intatiaveColorRight = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/color_image/color_5", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
                intatiaveColorRight.GetComponent<ButtonSelect>().currentNumber = currentVinil;
                intatiaveColorRight.GetComponent<ButtonSelect>().parentNumber = 1;
                scrollLeft.UpdateLenght();
                // Decal name follows the id, so with a previous id of 9 this decal is named "color
                // 10".
                intatiaveColorLeft.name = "color " + currentVinil;
            }

            if (ButtonVilnilManager.instanceVinil == 1) {
                intatiaveColorLeft = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/color_image/Color_5", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
                intatiaveColorLeft.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
                intatiaveColorLeft.GetComponent<VinilsPosition>().startPos = 1;

                intatiaveColorRight = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/color_image/color_5", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
                intatiaveColorRight.GetComponent<ButtonSelect>().currentNumber = currentVinil;
                intatiaveColorRight.GetComponent<ButtonSelect>().parentNumber = 2;
                scrollRight.UpdateLenght();
                intatiaveColorLeft.name = "color " + currentVinil;
            }

            // Uses the roof decal prefab for variant 5 and the top panel for its button.
            if (ButtonVilnilManager.instanceVinil == 2) {
                intatiaveColorLeft = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/color_image/Roof/Color_roof_5", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
                intatiaveColorLeft.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
                intatiaveColorLeft.GetComponent<VinilsPosition>().startPos = 2;

                intatiaveColorRight = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/color_image/color_5", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
                intatiaveColorRight.GetComponent<ButtonSelect>().currentNumber = currentVinil;
                intatiaveColorRight.GetComponent<ButtonSelect>().parentNumber = 3;
                scrollTop.UpdateLenght();
                intatiaveColorLeft.name = "color " + currentVinil;
            }

            currentButton = currentVinil;
            UpdateButton();
            PlayerPrefs.SetInt("idButtonVinil", currentVinil);
            Analytics.CustomEvent("vinil color 5", new Dictionary<string, object>());
        }


        /// <summary>
        /// Variant 6 of the Color_1 flow, reporting the "vinil color 6" event.
        /// </summary>
        public void Color_6() {
            deleteAllVinil = true;
            currentVinil++;

        GameObject intatiaveColorLeft, intatiaveColorRight;

            if (ButtonVilnilManager.instanceVinil == 0) {
                intatiaveColorLeft = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/color_image/Color_6", typeof(GameObject)), leftPosition.position, leftPosition.rotation) as GameObject;
                intatiaveColorLeft.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
                intatiaveColorLeft.GetComponent<VinilsPosition>().startPos = 0;

                intatiaveColorRight = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/color_image/color_6", typeof(GameObject)), transformLeftPanel.position, transformLeftPanel.rotation) as GameObject;
                intatiaveColorRight.GetComponent<ButtonSelect>().currentNumber = currentVinil;
                intatiaveColorRight.GetComponent<ButtonSelect>().parentNumber = 1;
                scrollLeft.UpdateLenght();
                intatiaveColorLeft.name = "color " + currentVinil;
            }

            // Right side: the decal goes to rightPosition and the button to the right panel with
            // parentNumber 2.
            if (ButtonVilnilManager.instanceVinil == 1) {
                intatiaveColorLeft = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/color_image/Color_6", typeof(GameObject)), rightPosition.position, rightPosition.rotation) as GameObject;
                intatiaveColorLeft.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
                intatiaveColorLeft.GetComponent<VinilsPosition>().startPos = 1;

                intatiaveColorRight = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/color_image/color_6", typeof(GameObject)), transformRightPanel.position, transformRightPanel.rotation) as GameObject;
                intatiaveColorRight.GetComponent<ButtonSelect>().currentNumber = currentVinil;
                intatiaveColorRight.GetComponent<ButtonSelect>().parentNumber = 2;
                scrollRight.UpdateLenght();
                intatiaveColorLeft.name = "color " + currentVinil;
            }

            // Roof variant 6: startPos 2 and parentNumber 3 mark the floor decal and the top panel
            // button.
            if (ButtonVilnilManager.instanceVinil == 2) {
                intatiaveColorLeft = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/color_image/Roof/Color_roof_6", typeof(GameObject)), floorPosition.position, floorPosition.rotation) as GameObject;
                intatiaveColorLeft.GetComponent<VinilsPosition>().vinilNumber = currentVinil;
                intatiaveColorLeft.GetComponent<VinilsPosition>().startPos = 2;

                intatiaveColorRight = Instantiate(Resources.Load("SaveLoadPrefabs/Vinils/Prefabs/UiButton/color_image/color_6", typeof(GameObject)), transformTopPanel.position, transformTopPanel.rotation) as GameObject;
                intatiaveColorRight.GetComponent<ButtonSelect>().currentNumber = currentVinil;
                intatiaveColorRight.GetComponent<ButtonSelect>().parentNumber = 3;
                scrollTop.UpdateLenght();
                intatiaveColorLeft.name = "color " + currentVinil;
            }

            // Same tail as the other variants: current button, toggle reset, and the saved id for
            // UpdateVinils.
            currentButton = currentVinil;
            UpdateButton();
            PlayerPrefs.SetInt("idButtonVinil", currentVinil);
            Analytics.CustomEvent("vinil color 6", new Dictionary<string, object>());
        }
    }
