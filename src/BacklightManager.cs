/*
 * Applies the car's projector backlight from this component's own public fields, and _start simply
 * runs BacklightUpdate.
 */
using UnityEngine;

public class BacklightManager : MonoBehaviour {

	public GameObject backlight;

	private Color currentColor; //this holds the current Backlight color

	public int rp;

	public float indexRp;

	public float backLightRp;

	public float red;
	public float green;
	public float blue;

	public bool backLight;

	public void _start(){
		BacklightUpdate ();
	}

	public void BacklightUpdate(){
		// When on, it builds an opaque color from red, green and blue, sets the shader by name,
		// and copies indexRp into backLightRp; the object's active state is left as it is. When
		// off, it deactivates the object and zeroes backLightRp.
		if (backLight) {

			currentColor = new Color (red, green, blue, 1); // Initial Backlight color
						backlight.GetComponent<Projector>().material.shader = Shader.Find("Projector/MyAdditive");
						backlight.GetComponent<Projector>().material.SetColor("_Color", currentColor);

						backLightRp = indexRp;
				} else {
			backlight.SetActive(false);
			backLightRp = 0;
				}

	}
}
