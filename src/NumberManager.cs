using UnityEngine;

/// <summary>
/// Shows the text of the car's number plate.
/// </summary>
public class NumberManager : MonoBehaviour {

	public string numberName;

	public void _start () {
		EngineHost.Show (this, "number plate " + numberName);
	}
}
