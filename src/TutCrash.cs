using UnityEngine;

/// <summary>
/// The repair hint: once KeyCrash has asked for it (opens), OpenCanvas shows the hand pointing at
/// the repair button; KeyCrash.HandleOff hides it for good.
/// </summary>
public class TutCrash {

	public static bool opens;

	public static void OpenCanvas () {
		if (opens) {
			KeyCrash.instance.handle.SetActive (true);
			opens = false;
		}
	}
}
