using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the text of the car's number plate.
/// </summary>
public class NumberManager : MonoBehaviour {

	public string numberName;
	public Text number;

	public void _start () {
		number.text = numberName;
	}
}
