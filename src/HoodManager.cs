using UnityEngine;

/// <summary>
/// Shows the hood fitted to the car.
/// </summary>
public class HoodManager : MonoBehaviour {

	public int instalHood;

	public void _start () {
		EngineHost.Show (this, "hood " + instalHood);
	}
}
