using UnityEngine;

/// <summary>
/// Shows the car's windows, tinted in the stored colour or clear.
/// </summary>
public class ManagerWindow : MonoBehaviour {

	public bool windowColor;
	public float red;
	public float green;
	public float blue;
	public Renderer window;

	public void WindowUpdate () {
		window.material.color = windowColor ? new Color (red, green, blue, 1) : Color.clear;
	}
}
