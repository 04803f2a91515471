using UnityEngine;
using UnityEngine.Audio;

/// <summary>
/// The garage camera. It looks at the whole car; while a paint panel is open (carViewStyle false) it
/// moves to the part whose flag that panel cleared. UpdateSound applies the stored sound settings.
/// </summary>
public class MoveCamera : MonoBehaviour {

	public static bool carViewStyle = true;
	public static bool disk = true;
	public static bool wing = true;
	public static bool body = true;
	public static bool window = true;

	public Transform viewCar;
	public Transform viewDisk;
	public Transform viewWing;
	public Transform viewBody;
	public Transform viewWindow;

	public AudioMixer mixerMusic;
	public AudioMixer mixerEffectCars;

	void Start () {
		UpdateSound ();
	}

	void Update () {
		Transform view = viewCar;
		if (!carViewStyle) {
			if (!disk) {
				view = viewDisk;
			} else if (!wing) {
				view = viewWing;
			} else if (!body) {
				view = viewBody;
			} else if (!window) {
				view = viewWindow;
			}
		}
		transform.position = view.position;
		transform.rotation = view.rotation;
	}

	// Sound is stored inverted: 0 on, 1 muted. The volumes are the mixers' own units (dB).
	public void UpdateSound () {
		AudioListener.volume = PlayerPrefs.GetInt ("Sound") == 0 ? 1f : 0f;
		mixerMusic.SetFloat ("MusicVolume", PlayerPrefs.GetFloat ("MusicSound"));
		mixerEffectCars.SetFloat ("EffectVolume", PlayerPrefs.GetFloat ("EffectCarSound"));
	}
}
