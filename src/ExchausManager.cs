using UnityEngine;

/// <summary>
/// Shows the exhaust fitted to the car.
/// </summary>
public class ExchausManager : MonoBehaviour {

	public int instalExhaus;
	public GameObject[] exhaus;

	public void _start () {
		for (int i = 0; i < exhaus.Length; i++) {
			exhaus [i].SetActive (i == instalExhaus);
		}
	}
}
