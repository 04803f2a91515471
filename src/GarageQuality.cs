using UnityEngine;

/// <summary>
/// The garage building's lights, shown when the city effects setting (EffectCity) is 1.
/// </summary>
public class GarageQuality : MonoBehaviour {

	public GameObject lights;

	void Start () {
		_start ();
	}

	public void _start () {
		lights.SetActive (PlayerPrefs.GetInt ("EffectCity") == 1);
	}
}
