using UnityEngine;
using System.Collections;

/// <summary>
/// Shows the wheel disks fitted to the car with their colour and material (0 metallic, 1 matte,
/// 2 gloss).
/// </summary>
public class WheelManager : MonoBehaviour {

	public int instalDisk;
	public int material;
	public float red;
	public float green;
	public float blue;
	public Renderer[] disk;

	// The body's finishes (BodyManager); another material value keeps the part's material.
	static string[] finish = { "Vehical/bodyMettalic", "Vehical/bodyMatt", "Vehical/bodyGloss" };

	public void _start () {
		StartCoroutine (WheelDiskUpdate ());
	}

	public IEnumerator WheelDiskUpdate () {
		yield return new WaitForEndOfFrame ();
		Fit (disk, instalDisk, material, new Color (red, green, blue, 1));
	}

	/// <summary>
	/// Shows only the fitted one of parts and paints it (the wheel disks, the wings).
	/// </summary>
	public static void Fit (Renderer[] parts, int instal, int material, Color color) {
		for (int i = 0; i < parts.Length; i++) {
			parts [i].gameObject.SetActive (i == instal);
			if (i == instal) {
				if (material >= 0 && material < finish.Length) {
					parts [i].material = (Material)Resources.Load (finish [material], typeof(Material));
				}
				parts [i].material.color = color;
			}
		}
	}
}
