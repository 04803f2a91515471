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

	public void _start () {
		StartCoroutine (WheelDiskUpdate ());
	}

	public IEnumerator WheelDiskUpdate () {
		yield return new WaitForEndOfFrame ();
		EngineHost.Show (this, "wheels " + instalDisk + " material " + material + " " + new Color (red, green, blue, 1));
	}
}
