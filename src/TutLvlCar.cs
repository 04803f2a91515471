using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The free race tutorial canvas: shows the words of the tier named by _name.
/// </summary>
public class TutLvlCar : MonoBehaviour {

	public string _name;
	public Text text;

	void Start () {
		text.text = LocalizationManager.instance.GetWord (_name);
	}
}
