using UnityEngine;

/// <summary>
/// Shows the car's windows, tinted in the stored colour or clear.
/// </summary>
public class ManagerWindow : MonoBehaviour {

	public bool windowColor;
	public float red;
	public float green;
	public float blue;

	public void WindowUpdate () {
		EngineHost.Show (this, windowColor ? "windows tinted " + new Color (red, green, blue, 1) : "windows clear");
	}
}
