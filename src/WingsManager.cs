using UnityEngine;

/// <summary>
/// Shows the rear wing fitted to the car with its colour and material (0 metallic, 1 matte,
/// 2 gloss).
/// </summary>
public class WingsManager : MonoBehaviour {

	public int instalWing;
	public int material;
	public float red;
	public float green;
	public float blue;
	public Renderer[] wing;

	public void _start () {
		WingsUpdate ();
	}

	public void WingsUpdate () {
		WheelManager.Fit (wing, instalWing, material, new Color (red, green, blue, 1));
	}
}
