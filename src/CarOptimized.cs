using UnityEngine;

/// <summary>
/// The car's switchable effects, each shown when its setting is 1: EffectAuto (effect lights),
/// Headlights, Shadows and EffectCity (the city's light on the body).
/// </summary>
public class CarOptimized : MonoBehaviour {

	public GameObject effectLight;
	public GameObject frontLight;
	public GameObject shadowCar;
	public GameObject lightEnvironment;

	void Start () {
		_start ();
	}

	public void _start () {
		effectLight.SetActive (PlayerPrefs.GetInt ("EffectAuto") == 1);
		frontLight.SetActive (PlayerPrefs.GetInt ("Headlights") == 1);
		shadowCar.SetActive (PlayerPrefs.GetInt ("Shadows") == 1);
		lightEnvironment.SetActive (PlayerPrefs.GetInt ("EffectCity") == 1);
	}
}
