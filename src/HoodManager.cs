using UnityEngine;

/// <summary>
/// Shows the hood fitted to the car.
/// </summary>
public class HoodManager : MonoBehaviour {

	public int instalHood;
	public GameObject[] hood;

	public void _start () {
		for (int i = 0; i < hood.Length; i++) {
			hood [i].SetActive (i == instalHood);
		}
	}
}
