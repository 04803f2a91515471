using UnityEngine;

/// <summary>
/// Shows the rear bumper fitted to the car.
/// </summary>
public class RearBumperManager : MonoBehaviour {

	public int instalRearBumper;
	public GameObject[] rearBumper;

	public void _start () {
		for (int i = 0; i < rearBumper.Length; i++) {
			rearBumper [i].SetActive (i == instalRearBumper);
		}
	}
}
