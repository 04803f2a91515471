using UnityEngine;

/// <summary>
/// Applies the stored frame rate: Fps30 = 1 caps the game at 30 frames a second, otherwise 60.
/// </summary>
public class FrameRate : MonoBehaviour {

	void Start () {
		_start ();
	}

	public void _start () {
		if (PlayerPrefs.GetInt ("Fps30") == 1) {
			Application.targetFrameRate = 30;
		} else {
			Application.targetFrameRate = 60;
		}
	}
}
