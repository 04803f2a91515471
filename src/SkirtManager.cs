using UnityEngine;

/// <summary>
/// Shows the skirt fitted to the car.
/// </summary>
public class SkirtManager : MonoBehaviour {

	public int instalSkirt;
	public GameObject[] skirt;

	public void _start () {
		for (int i = 0; i < skirt.Length; i++) {
			skirt [i].SetActive (i == instalSkirt);
		}
	}
}
