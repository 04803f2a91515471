using UnityEngine;

/// <summary>
/// The garage's interface sounds, played from anywhere through the static methods.
/// </summary>
public class SoundGarage : MonoBehaviour {

	public AudioSource buttonClick;
	public AudioSource install;
	public AudioSource soundGold;
	private static SoundGarage instance;

	void Awake () {
		instance = this;
	}

	public static void PlayButtonClick () {
		if (instance != null) {
			instance.buttonClick.Play ();
		}
	}

	public static void PlayInstall () {
		if (instance != null) {
			instance.install.Play ();
		}
	}

	public static void PlaySoundGold () {
		if (instance != null) {
			instance.soundGold.Play ();
		}
	}
}
