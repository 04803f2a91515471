using UnityEngine;

/// <summary>
/// Shows the front bumper fitted to the car.
/// </summary>
public class FrontBumperManager : MonoBehaviour {

	public int instalFrontBumper;
	public GameObject[] frontBumper;

	public void _start () {
		for (int i = 0; i < frontBumper.Length; i++) {
			frontBumper [i].SetActive (i == instalFrontBumper);
		}
	}
}
