/*
 * Drives one projected decal on the car. It parents itself to the Player-tagged object and builds
 * its own decal material from the stored texture and color. While the garage is in its non-paint
 * editing mode, the selected decal can be dragged, turned and pinch-resized by touch, and
 * recolored from the shared HSV picker. Start defers setup to the _start coroutine. Update then
 * routes the current decal to LeftSide, RightSide or Roof by startPos; each of these calls
 * ObjectPosition, which calls Calculate for two-finger turn data. Several static flags on
 * ManagerVinils and ButtonSelect work as one-shot requests: a false value triggers an action and
 * the decal sets it back to true. Public fields hold the placement and color state that _start
 * reapplies.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class VinilsPosition : MonoBehaviour
{
	/// <summary>
	/// Two-finger turn deltas, in degrees from Mathf.DeltaAngle, are multiplied by this factor
	/// (about 1.571) in Calculate. Deltas whose size is not above minTurnAngle are zeroed, so with
	/// 0 only an exact zero is dropped.
	/// </summary>
	private const float pinchTurnRatio = Mathf.PI / 2;
	private const float minTurnAngle = 0f;
	
	/// <summary>
	/// pinchRatio scales the change in finger distance in Calculate, and minPinchDistance is its
	/// dead zone, with the same "not above" rule as the turn threshold.
	/// </summary>
	private const float pinchRatio = 1f;
	private const float minPinchDistance = 0f;
	private const float panRatio = 1f;
	private const float minPanDistance = 0f;

	/// <summary>
	/// Each is multiplied with Time.deltaTime. speedPosition scales one-finger drag pixels,
	/// speedIncrease scales pinch pixels added to orthographicSize, and rotationSpeed scales the
	/// turn delta.
	/// </summary>
	float speedPosition = 0.4f;
	float speedIncrease = 0.4f;
	float rotationSpeed = 200f;
	/// <summary>
	/// Persisted projector size and far clip length. _start applies them and edits write them back.
	/// The side code recognises only 0.83 (set by oneSide requests) and 2.34 (set by doubleSide
	/// requests) for lenghtProjector.
	/// </summary>
	public float sizeVinil = 0.5f, lenghtProjector = 0.83f;

	private Transform myTransform;	
	private Projector myProjector;
	
	/// <summary>
	/// Shared color UI reached through ManagerVinils. These are assigned only in the garage when
	/// not in paint mode, the same condition Update checks before using them.
	/// </summary>
	private HSVPicker picker;
	private HsvBoxSelector boxSlector;
	private HsvSliderPicker sliderPicker;
	private ManagerVinils managerVinil;

	/// <summary>
	/// Compared with ManagerVinils.currentButton in Update; only the decal whose number matches
	/// reacts to touch, color and single-delete requests.
	/// </summary>
	public int vinilNumber;
	/// <summary>
	/// Set by Save; once true, QuitScene no longer destroys this decal.
	/// </summary>
	public bool save_vinil;
	private Color currentColor;

	/// <summary>
	/// colorVinil lets Update copy the picker color into this decal. red, green, blue, cursorX,
	/// cursorY and pointner keep this decal's color and picker positions so they can be pushed back
	/// into the shared picker. Only cursorY has an initializer; the others start at 0.
	/// </summary>
	public bool colorVinil;
	public float red, green, blue, cursorX, cursorY = 0.999f, pointner;
	private Material mat;
	private bool x = true;
	/// <summary>
	/// rotate is the base angle the decal is held at (90 or 270 after mirror requests). posZ is the
	/// pinned coordinate: local x for side decals, local y for the roof. _start reads both from the
	/// transform.
	/// </summary>
	private float rotate = 90, posZ = -1.2f;
	public Texture2D texture;

	/// <summary>
	/// 0, 1 or 2; it selects LeftSide, RightSide or Roof in Update and the axis mapping in _start
	/// and ObjectPosition.
	/// </summary>
	public int startPos;
	// Names for startPos: left 0, right 1, roof 2.
	public static class StartPos
	{
		public const int left = 0, right = 1, top = 2;
	}

	/// <summary>
	/// Static, so shared by all decals. Calculate zeroes and refills them on every call, so they
	/// only hold the latest caller's frame.
	/// </summary>
	public static float turnAngleDelta;
	public static float turnAngle;
	public static float pinchDistanceDelta;
	public static float pinchDistance;
	
	int carsValue;
	Text goldText;
    /// <summary>
    /// goldBuy is added to managerVinil.gold on this decal's first touch edit, and tapGold blocks
    /// repeats. It is subtracted again if the decal is deleted afterwards, which goldDelete being
    /// false marks.
    /// </summary>
    public int goldBuy = 1;
    bool tapGold = true, goldDelete = true;
    /// <summary>
    /// Placement written after each drag and reapplied by _start.
    /// </summary>
    public float positionX, positionY, positionZ;
    ButtonVilnilManager buttonVInil;

    /// <summary>
    /// Set in Awake, so with several decals it refers to whichever one woke last.
    /// </summary>
    public static VinilsPosition instance;

    /// <summary>
    /// Shared mode switch that selectVinil flips. True allows touch placement in LeftSide,
    /// RightSide and Roof; false lets Update apply the picker color to a decal with colorVinil set.
    /// </summary>
    public static bool vinilColor = true;

    void Awake()
    {
        instance = this;
    }


	
	public void Start () 
	{
		StartCoroutine (_start());	

	}
	
	IEnumerator _start()
	{
		// Everything below runs only after the next fixed step. Until then myTransform,
		// myProjector and the UI references are unset.
		yield return new WaitForFixedUpdate();
		
		myTransform = GetComponent<Transform>();
		myProjector = GetComponent<Projector>();	

		GameObject cars = GameObject.FindGameObjectWithTag("Player");
		// From here on, local position and the local angles read below are relative to the car
		// object.
		myTransform.parent = cars.transform;

		// In the garage, the current local position is copied into positionX/Y/Z, so the
		// assignment after this block leaves it unchanged. Outside the garage that assignment
		// restores the stored values.
		if (ManagerGarage.garage) 
		{
			// Edit mode rather than paint: connect this decal to the shared color panel and
			// buttons.
			if (!ManagerGarage.paintGarage) 
			{
				GameObject man = GameObject.Find ("ManagerVinils");
				managerVinil = man.GetComponent<ManagerVinils> ();
				picker = managerVinil.GetComponent<ManagerVinils> ().panelColor.GetComponent<HSVPicker> ();

				GameObject box = managerVinil.GetComponent<ManagerVinils> ().panelColor.transform.Find ("color box").gameObject;
				boxSlector = box.GetComponent<HsvBoxSelector> ();

				GameObject slider = managerVinil.GetComponent<ManagerVinils> ().panelColor.transform.Find ("SliderColor").gameObject;
				sliderPicker = slider.GetComponent<HsvSliderPicker> ();

				// Listeners are added per decal, so every live decal reacts to back and install;
				// OnDestroy takes them off again.
				managerVinil.GetComponent<ButtonVilnilManager> ().back.GetComponent<Button> ().onClick.AddListener (QuitScene);
				managerVinil.GetComponent<ButtonVilnilManager> ().back2.GetComponent<Button> ().onClick.AddListener (QuitScene);
				managerVinil.GetComponent<ButtonVilnilManager> ().buttonInstallVinil.GetComponent<Button> ().onClick.AddListener (Save);

				
				// Push this decal's saved picker positions into the shared box and slider.
				boxSlector.cursorX = cursorX;
				boxSlector.cursorY = cursorY;
				sliderPicker.pointner = pointner;
			}

            // Reset the one-time charge, so the first touch edit adds goldBuy again.
            goldDelete = true;
            tapGold = true;

            positionX = myTransform.localPosition.x;
            positionY = myTransform.localPosition.y;
            positionZ = myTransform.localPosition.z;

			

		}
        
		myTransform.localPosition = new Vector3 (positionX, positionY, positionZ);
		myProjector.orthographicSize = sizeVinil;
		myProjector.farClipPlane = lenghtProjector;
		
		// Alpha is fixed at 0.7 here and whenever Update applies a new picker color.
		currentColor = new Color (red, green, blue, 0.7f);
		// Each decal gets a material of its own, so texture and color changes reach only this
		// projector; OnDestroy destroys it.
		mat = new Material (Shader.Find ("Projector/Decal"));
		myProjector.material = mat;
		myProjector.material.SetTexture ("_ShadowTex", texture);
		myProjector.material.SetColor ("_Color", currentColor);

		// Roof decals take rotate from euler x and posZ from local y. Side decals take them from
		// euler y and local x, matching the axes that Roof, the side methods and ObjectPosition
		// keep pinned.
		if (startPos == 2) 
		{
			rotate = myTransform.localEulerAngles.x;
			posZ = myTransform.localPosition.y;
		} 
		else 
		{
			rotate = myTransform.localEulerAngles.y;
			posZ = myTransform.localPosition.x;
		}
	}

	public void Save()
	{
		save_vinil = true;
	}

	// Takes this decal's handlers off the shared buttons and frees its material.
	void OnDestroy ()
	{
		Destroy (mat);
		// The null check covers decals that never reached the edit-mode branch of _start, which
		// leaves managerVinil unset.
		if (managerVinil != null)
		{
			ButtonVilnilManager buttons = managerVinil.GetComponent<ButtonVilnilManager> ();
			buttons.back.GetComponent<Button> ().onClick.RemoveListener (QuitScene);
			buttons.back2.GetComponent<Button> ().onClick.RemoveListener (QuitScene);
			buttons.buttonInstallVinil.GetComponent<Button> ().onClick.RemoveListener (Save);
		}
	}
	
	/// <summary>
	/// Hooked to both back buttons: an unsaved decal is discarded, while one that went through Save
	/// stays.
	/// </summary>
	public void QuitScene() 
	{
		if( !save_vinil ) 
		{
			Destroy(gameObject);
			print ("destroy");
		}	
	}
	
	void Update () 
	{		

		// All editing, including both delete requests, happens only in garage edit mode.
		if (ManagerGarage.garage && !ManagerGarage.paintGarage) 
		{
            


            // Only the decal selected in ManagerVinils reacts to touch, color and the single
            // delete.
            if (vinilNumber == ManagerVinils.currentButton) 
            {

                if (ButtonVilnilManager.view) 
                {
                    if (startPos == 0)
                    {
                        LeftSide();
                    }
                   
                    if (startPos == 1)
                    {
                        RightSide();
                    }

                    if (startPos == 2)
                    {
                        Roof();
                    }
                }
               

                // Copies the picker color to the projector and stores it, with the picker cursor
                // positions, in this decal's fields so they can be restored later.
                if (colorVinil && !vinilColor)
                {

                    Color newColor = new Color(picker.currentColor.r, picker.currentColor.g, picker.currentColor.b, 0.7f);
                    myProjector.material.SetColor("_Color", newColor);

                    red = picker.currentColor.r;
                    green = picker.currentColor.g;
                    blue = picker.currentColor.b;	
                    cursorX = picker.cursorX;
                    cursorY = picker.cursorY;
                    boxSlector.cursorX = cursorX;
                    boxSlector.cursorY = cursorY;
                    pointner = picker.pointerPos;
                    sliderPicker.pointner = pointner;

                }

                // While the box selector is not moving its cursor itself, the shared UI is set
                // back to this decal's stored positions every frame.
                if (!HsvBoxSelector.updateCursor)
                {
                    boxSlector.cursorX = cursorX;
                    boxSlector.cursorY = cursorY;
                    sliderPicker.pointner = pointner;
                }

			
				// deleteObj false is a delete request for the current decal. If the charge was
				// made, goldBuy is taken back off; the decal is then destroyed and the request is
				// marked handled.
				if (!ManagerVinils.deleteObj) 
				{
                    if (!goldDelete)
                    {
                        managerVinil.gold -= goldBuy;
                        managerVinil.goldInstal.text = managerVinil.gold.ToString();
                    }
					Destroy (this.gameObject);
					ManagerVinils.deleteObj = true;


                   

				}

                
			}

			// Unlike deleteObj, this request is checked for every decal, current or not, and is
			// not reset here. So each decal in edit mode removes itself while it stays false,
			// subtracting goldBuy back if it had been charged.
			if (!ManagerVinils.deleteAllVinil) 
			{
                if (!goldDelete)
                {
                    managerVinil.gold -= goldBuy;
                    managerVinil.goldInstal.text = managerVinil.gold.ToString();
                }
               
				Destroy (gameObject);
			}	
		}
	}

    /// <summary>
    /// Applies touch edits and pending ManagerVinils requests to a left-side decal, then syncs the
    /// toggle buttons. Requests run in the order doubleSide, oneSide, mirror, mirrorOff, so when
    /// two that set the same value are pending in one frame, the later one wins. Example: oneSide
    /// with rotate 270 sets far clip 0.83 and x -0.2; a mirrorOff in the same frame then sets
    /// rotate 90 and x -1.2.
    /// </summary>
    void LeftSide()
	{
        if (vinilColor)
        {

            ObjectPosition();
            // Keeps the persisted size in step with the pinch resizing done in ObjectPosition.
            sizeVinil = myProjector.orthographicSize;


            // doubleSide request: far clip 2.34, with x 1.2 when rotate is 270 and -1.2 otherwise.
            if (!ManagerVinils.doubleSide)
            {
                myProjector.farClipPlane = 2.34f;
                lenghtProjector = myProjector.farClipPlane;
                if (rotate == 270)
                {
                    posZ = 1.2f;
                    myTransform.localPosition = new Vector3(posZ, myTransform.localPosition.y, myTransform.localPosition.z);
                }
                else
                {
                    posZ = -1.2f;
                    myTransform.localPosition = new Vector3(posZ, myTransform.localPosition.y, myTransform.localPosition.z);
                }

                ManagerVinils.doubleSide = true;
            }

            // oneSide request: far clip 0.83, with x -0.2 when rotate is 270 and -1.2 otherwise.
            if (!ManagerVinils.oneSide)
            {
                myProjector.farClipPlane = 0.83f;
                lenghtProjector = myProjector.farClipPlane;
                if (rotate == 270)
                {
                    posZ = -0.2f;
                    myTransform.localPosition = new Vector3(posZ, myTransform.localPosition.y, myTransform.localPosition.z);
                }
                else
                {
                    posZ = -1.2f;
                    myTransform.localPosition = new Vector3(posZ, myTransform.localPosition.y, myTransform.localPosition.z);
                }

                ManagerVinils.oneSide = true;
            }
		
            // mirror request: rotate becomes 270 and x follows the current length (-0.2 for 0.83,
            // 1.2 for 2.34). With any other length, only the rotate field changes.
            if (!ManagerVinils.mirror)
            {
                rotate = 270;
                if (lenghtProjector == 0.83f)
                {
                    posZ = -0.2f;
                    myTransform.localPosition = new Vector3(posZ, myTransform.localPosition.y, myTransform.localPosition.z);
                    myTransform.eulerAngles = new Vector3(myTransform.eulerAngles.x, rotate, myTransform.eulerAngles.z);
                }
                if (lenghtProjector == 2.34f)
                {
                    posZ = 1.2f;
                    myTransform.localPosition = new Vector3(posZ, myTransform.localPosition.y, myTransform.localPosition.z);
                    myTransform.eulerAngles = new Vector3(myTransform.eulerAngles.x, rotate, myTransform.eulerAngles.z);
                }
                ManagerVinils.mirror = true;
            }

            if (!ManagerVinils.mirrorOff)
            {
                rotate = 90;
                if (lenghtProjector == 0.83f)
                {
                    posZ = -1.2f;
                    myTransform.localPosition = new Vector3(posZ, myTransform.localPosition.y, myTransform.localPosition.z);
                    myTransform.eulerAngles = new Vector3(myTransform.eulerAngles.x, rotate, myTransform.eulerAngles.z);
                }
                if (lenghtProjector == 2.34f)
                {
                    posZ = -1.2f;
                    myTransform.localPosition = new Vector3(posZ, myTransform.localPosition.y, myTransform.localPosition.z);
                    myTransform.eulerAngles = new Vector3(myTransform.eulerAngles.x, rotate, myTransform.eulerAngles.z);
                }
                ManagerVinils.mirrorOff = true;
            }
        }


		// Button sync runs only after ButtonSelect clears its flags, and it runs even when
		// vinilColor is false. The side toggle opposite the current length is shown, and rotate 90
		// shows butMorrorOn while 270 shows butMirrorOff.
		if (lenghtProjector == 2.34f && !ButtonSelect.updateButSide)
		{
			managerVinil.butDoubleSides.SetActive (false);
			managerVinil.butOneSide.SetActive (true);
			ButtonSelect.updateButSide = true;
		}
		if (lenghtProjector == 0.83f && !ButtonSelect.updateButSide)
		{
			managerVinil.butDoubleSides.SetActive (true);
			managerVinil.butOneSide.SetActive (false);
			ButtonSelect.updateButSide = true;
		}
		
		if (rotate == 90 && !ButtonSelect.updateButRotate)
		{
			managerVinil.butMorrorOn.SetActive (true);		
			managerVinil.butMirrorOff.SetActive (false);
			ButtonSelect.updateButRotate = true;
		}
		if (rotate == 270 && !ButtonSelect.updateButRotate)
		{
			managerVinil.butMorrorOn.SetActive (false);		
			managerVinil.butMirrorOff.SetActive (true);
			ButtonSelect.updateButRotate = true;
		}
	}

    /// <summary>
    /// Same flow as LeftSide with the sides swapped. rotate 90 is the mirrored angle; doubleSide
    /// places the decal at x -1.2 or 1.2 and oneSide at 0.2 or 1.2. The mirror buttons are
    /// reversed, so 270 shows butMorrorOn.
    /// </summary>
    void RightSide()
    {
        if (vinilColor)
        {
            ObjectPosition();
            sizeVinil = myProjector.orthographicSize;


            if (!ManagerVinils.doubleSide)
            {
                myProjector.farClipPlane = 2.34f;
                lenghtProjector = myProjector.farClipPlane;
                if (rotate == 90)
                {
                    posZ = -1.2f;
                    myTransform.localPosition = new Vector3(posZ, myTransform.localPosition.y, myTransform.localPosition.z);
                }
                else
                {
                    posZ = 1.2f;
                    myTransform.localPosition = new Vector3(posZ, myTransform.localPosition.y, myTransform.localPosition.z);
                }
                ManagerVinils.doubleSide = true;
            }

            if (!ManagerVinils.oneSide)
            {
                myProjector.farClipPlane = 0.83f;
                lenghtProjector = myProjector.farClipPlane;
                if (rotate == 90)
                {
                    posZ = 0.2f;
                    myTransform.localPosition = new Vector3(posZ, myTransform.localPosition.y, myTransform.localPosition.z);
                }
                else
                {
                    posZ = 1.2f;
                    myTransform.localPosition = new Vector3(posZ, myTransform.localPosition.y, myTransform.localPosition.z);
                }

                ManagerVinils.oneSide = true;
            }

            if (!ManagerVinils.mirror)
            {
                rotate = 90;
                if (lenghtProjector == 0.83f)
                {
                    posZ = 0.2f;
                    myTransform.localPosition = new Vector3(posZ, myTransform.localPosition.y, myTransform.localPosition.z);
                    myTransform.eulerAngles = new Vector3(myTransform.eulerAngles.x, rotate, myTransform.eulerAngles.z);

                }
                if (lenghtProjector == 2.34f)
                {
                    posZ = -1.2f;
                    myTransform.localPosition = new Vector3(posZ, myTransform.localPosition.y, myTransform.localPosition.z);
                    myTransform.eulerAngles = new Vector3(myTransform.eulerAngles.x, rotate, myTransform.eulerAngles.z);
                }
                ManagerVinils.mirror = true;
            }

            if (!ManagerVinils.mirrorOff)
            {
                rotate = 270;
                if (lenghtProjector == 0.83f)
                {
                    posZ = 1.2f;
                    myTransform.localPosition = new Vector3(posZ, myTransform.localPosition.y, myTransform.localPosition.z);
                    myTransform.eulerAngles = new Vector3(myTransform.eulerAngles.x, rotate, myTransform.eulerAngles.z);

                }
                if (lenghtProjector == 2.34f)
                {
                    posZ = 1.2f;
                    myTransform.localPosition = new Vector3(posZ, myTransform.localPosition.y, myTransform.localPosition.z);
                    myTransform.eulerAngles = new Vector3(myTransform.eulerAngles.x, rotate, myTransform.eulerAngles.z);
                }
                ManagerVinils.mirrorOff = true;
            }
        }


        if (lenghtProjector == 2.34f && !ButtonSelect.updateButSide)
        {
            managerVinil.butDoubleSides.SetActive(false);
            managerVinil.butOneSide.SetActive(true);
            ButtonSelect.updateButSide = true;
        }
        if (lenghtProjector == 0.83f && !ButtonSelect.updateButSide)
        {
            managerVinil.butDoubleSides.SetActive(true);
            managerVinil.butOneSide.SetActive(false);
            ButtonSelect.updateButSide = true;
        }

        if (rotate == 270 && !ButtonSelect.updateButRotate)
        {
            managerVinil.butMorrorOn.SetActive(true);
            managerVinil.butMirrorOff.SetActive(false);
            ButtonSelect.updateButRotate = true;
        }
        if (rotate == 90 && !ButtonSelect.updateButRotate)
        {
            managerVinil.butMorrorOn.SetActive(false);
            managerVinil.butMirrorOff.SetActive(true);
            ButtonSelect.updateButRotate = true;
        }
    }

    /// <summary>
    /// Roof decals get no length requests. mirror sets the x angle to 270 at local y -0.26, and
    /// mirrorOff sets 90 at y 1.73; mirrorOff wins if both are pending.
    /// </summary>
    void Roof()
    {
        if (vinilColor)
        {
            ObjectPosition();
            sizeVinil = myProjector.orthographicSize;

            if (!ManagerVinils.mirror)
            {
                rotate = 270;
                posZ = -0.26f;
                myTransform.localPosition = new Vector3(myTransform.localPosition.x, posZ, myTransform.localPosition.z);
                myTransform.eulerAngles = new Vector3(rotate, myTransform.eulerAngles.y, myTransform.eulerAngles.z);
                ManagerVinils.mirror = true;
            }

            if (!ManagerVinils.mirrorOff)
            {
                rotate = 90;
                posZ = 1.73f;
                myTransform.localPosition = new Vector3(myTransform.localPosition.x, posZ, myTransform.localPosition.z);
                myTransform.eulerAngles = new Vector3(rotate, myTransform.eulerAngles.y, myTransform.eulerAngles.z);
                ManagerVinils.mirrorOff = true;
            }
        }

        if (rotate == 90 && !ButtonSelect.updateButRotate)
        {
            managerVinil.butMorrorOn.SetActive(true);
            managerVinil.butMirrorOff.SetActive(false);
            ButtonSelect.updateButRotate = true;
        }
        if (rotate == 270 && !ButtonSelect.updateButRotate)
        {
            managerVinil.butMorrorOn.SetActive(false);
            managerVinil.butMirrorOff.SetActive(true);
            ButtonSelect.updateButRotate = true;
        }
    }
	
	/// <summary>
	/// Fills the static pinch and turn values from a two-finger gesture, zeroing them first so that
	/// any other input leaves zeros. If either of the two fingers moved, it also calls ChangeVinil
	/// and GoldBuy and applies the one-time goldBuy charge.
	/// </summary>
	public void Calculate ()
	{
		pinchDistance = pinchDistanceDelta = 0f;
		turnAngle = turnAngleDelta = 0f;
		
		if (Input.touchCount == 2) 
		{
			Touch t1 = Input.touches [0], t2 = Input.touches [1];
			if (t1.phase == TouchPhase.Moved || t2.phase == TouchPhase.Moved) 
			{
				managerVinil.ChangeVinil ();
                managerVinil.GoldBuy();
                if (tapGold)
                {
                    managerVinil.gold += goldBuy;
                    managerVinil.goldInstal.text = managerVinil.gold.ToString();
                    goldDelete = false;
                    tapGold = false;
                }

				pinchDistance = Vector2.Distance (t1.position, t2.position);
				// Holds the finger distance one frame earlier, rebuilt by subtracting each touch's
				// deltaPosition.
				float prevturnAngleDelta = Vector2.Distance (t1.position - t1.deltaPosition, t2.position - t2.deltaPosition);

				pinchDistanceDelta = pinchDistance - prevturnAngleDelta;

				if (Mathf.Abs(pinchDistanceDelta) > minPinchDistance)
				pinchDistanceDelta *= pinchRatio;
				else
				pinchDistance = pinchDistanceDelta = 0f;
				
				turnAngle = Angle(t1.position, t2.position);
				float prevTurn = Angle(t1.position - t1.deltaPosition, t2.position - t2.deltaPosition);
				// DeltaAngle keeps the change within -180..180, so crossing the 0/360 seam counts
				// as a small turn. Example: 355 to 5 gives 10, which the ratio below turns into
				// about 15.7.
				turnAngleDelta = Mathf.DeltaAngle(prevTurn, turnAngle);
				if (Mathf.Abs(turnAngleDelta) > minTurnAngle)
				turnAngleDelta *= pinchTurnRatio;
				else
				turnAngle = turnAngleDelta = 0f;
			}
		}
	}
		
	/// <summary>
	/// Applies touch input to the current decal. A two-finger turn spins it, one moving finger pans
	/// it with one axis pinned to posZ, and two fingers resize the projector. Example:
	/// turnAngleDelta 6.28 at deltaTime 0.016 and rotationSpeed 200 adds about 20 degrees.
	/// </summary>
	void ObjectPosition()
	{
		Calculate();
		
		if (startPos == 2) 
		{
			// Roof: world y angle changes with the turn sign inverted, and x is held at rotate.
			// Sides: z changes, y is held at rotate and x at 0.
			float changerotateVinil = -turnAngleDelta * Time.deltaTime * rotationSpeed + gameObject.transform.eulerAngles.y;
			gameObject.transform.eulerAngles = new Vector3 (rotate, changerotateVinil, 0);
		} 
		else 
		{
			float changerotateVinil = turnAngleDelta * Time.deltaTime * rotationSpeed + gameObject.transform.eulerAngles.z;
			gameObject.transform.eulerAngles = new Vector3 (0, rotate, changerotateVinil);
		}
		
		switch (Input.touchCount) 
		{
		case 1:
			if (Input.touchCount == 1) 
			{
				Touch touch = Input.GetTouch(0);
				// Only the first moved touch is used; the break leaves the loop after it.
				foreach (Touch t in Input.touches ) 
				{
					
					if (t.phase == TouchPhase.Moved) 
					{
						managerVinil.ChangeVinil ();
                        managerVinil.GoldBuy();
                        if (tapGold)
                        {
                            managerVinil.gold += goldBuy;
                            managerVinil.goldInstal.text = managerVinil.gold.ToString();
                            goldDelete = false;
                            tapGold = false;
                        }

						// instanceVinil picks the drag mapping. 0 and 1 move local z (opposite
						// directions for horizontal drag) and y, with x held at posZ; 2 moves
						// local x and z, with y held at posZ. Example: a 50-pixel horizontal drag
						// at deltaTime 0.02 shifts z by 50 × 0.02 × 0.4 = 0.4.
						if (ButtonVilnilManager.instanceVinil == 0)
						{
							float y = -t.deltaPosition.x*Time.deltaTime*speedPosition+myTransform.localPosition.z;
							float x = t.deltaPosition.y*Time.deltaTime*speedPosition+myTransform.localPosition.y;
							myTransform.localPosition = new Vector3(posZ,x,y);

							 positionX = myTransform.localPosition.x;
                             positionY = myTransform.localPosition.y;
                             positionZ = myTransform.localPosition.z;
						}
						
						if (ButtonVilnilManager.instanceVinil == 1)
						{
							float y = t.deltaPosition.x*Time.deltaTime*speedPosition+myTransform.localPosition.z;
							float x = t.deltaPosition.y*Time.deltaTime*speedPosition+myTransform.localPosition.y;
							myTransform.localPosition = new Vector3(posZ,x,y);

                            positionX = myTransform.localPosition.x;
                            positionY = myTransform.localPosition.y;
                            positionZ = myTransform.localPosition.z;
						}

						if (ButtonVilnilManager.instanceVinil == 2)
						{
							float y = -t.deltaPosition.x*Time.deltaTime*speedPosition+myTransform.localPosition.z;
							float x = t.deltaPosition.y*Time.deltaTime*speedPosition+myTransform.localPosition.x;
							myTransform.localPosition = new Vector3(x,posZ,y);

                            positionX = myTransform.localPosition.x;
                            positionY = myTransform.localPosition.y;
                            positionZ = myTransform.localPosition.z;
						}

						break;
					}
				
				}
				
			}
			break;

		// Runs whenever exactly two fingers are down, moving or not.
		case 2:
			if (Input.touchCount == 2) 
			{
				managerVinil.ChangeVinil ();
                managerVinil.GoldBuy();
                if (tapGold)
                {
                    managerVinil.gold += goldBuy;
                    managerVinil.goldInstal.text = managerVinil.gold.ToString();
                    goldDelete = false;
                    tapGold = false;
                }
				
				float currentDistance = (Input.GetTouch (0).position - Input.GetTouch (1).position).magnitude;
				// Previous finger distance, rebuilt from deltaPosition; the order of the
				// subtraction does not change the magnitude.
				float prevDistance = (Input.GetTouch (1).position - Input.GetTouch (1).deltaPosition - (Input.GetTouch (0).position - Input.GetTouch (0).deltaPosition)).magnitude;
				float delta = currentDistance - prevDistance;				
				
				// Size follows the change in finger distance and is floored at 0.3. Example: at
				// size 0.35, a -20 pixel change at deltaTime 0.02 subtracts 0.16, giving 0.19,
				// which is clamped to 0.3.
				if (myProjector.orthographicSize >= 0.3f)
				myProjector.orthographicSize += delta * Time.deltaTime*speedIncrease;
				if (myProjector.orthographicSize < 0.3f)
				myProjector.orthographicSize = 0.3f;
			}			
			break;
		}
	}

	/// <summary>
	/// Direction of pos1 to pos2 in degrees, from 0 up to 360 counterclockwise from +x.
	/// Vector2.Angle alone gives 0..180; the cross with (1,0) has z equal to -from.y, so downward
	/// vectors become 360 minus that value. Example: (0,-1) gives 90, then 270.
	/// </summary>
	static float Angle (Vector2 pos1, Vector2 pos2) 
	{
		Vector2 from = pos2 - pos1;
		Vector2 to = new Vector2(1,0);				
		
		float result = Vector2.Angle( from, to );
		Vector3 cross = Vector3.Cross( from, to );
		
		if (cross.z > 0)
			result = 360f - result;
		
		return result;
	}
}
