using UnityEngine;

/// <summary>
/// A decal's button in its side's list: tapping it selects that decal for editing; it goes when
/// its decal is deleted.
/// </summary>
public class ButtonSelect : MonoBehaviour {

	public static class ParentNumber {
		public const int leftPanel = 1, rightPanel = 2, topPanel = 3;
	}

	// False asks the selected decal to show its side and mirror buttons (VinilsPosition sets them back).
	public static bool updateButRotate = true;
	public static bool updateButSide = true;

	// The decal's vinilNumber, and the list it sits in (1 left, 2 right, 3 roof).
	public int currentNumber;
	public int parentNumber;

	private PanelScrollBottom panel;

	// parentNumber is set after Instantiate, so the button joins its list here.
	void Start () {
		ManagerVinils manager = GameObject.Find ("ManagerVinils").GetComponent<ManagerVinils> ();
		GameObject list = parentNumber == 1 ? manager.leftPanel : parentNumber == 2 ? manager.rightPanel : manager.topPanel;
		transform.SetParent (list.transform);
		panel = list.GetComponent<PanelScrollBottom> ();
		panel.UpdateLenght ();
	}

	public void SelectVinil () {
		ManagerVinils.currentButton = currentNumber;
		ButtonVilnilManager.instanceVinil = parentNumber - 1;
		updateButSide = false;
		updateButRotate = false;
		SoundGarage.PlayButtonClick ();
	}

	void Update () {
		if (!ManagerVinils.deleteAllVinil || (!ManagerVinils.deleteBut && currentNumber == ManagerVinils.currentButton)) {
			transform.SetParent (null);
			panel.UpdateLenght ();
			Destroy (gameObject);
		}
	}
}
