using UnityEngine;

/// <summary>
/// Shows the skirt fitted to the car.
/// </summary>
public class SkirtManager : MonoBehaviour {

	public int instalSkirt;

	public void _start () {
		EngineHost.Show (this, "skirt " + instalSkirt);
	}
}
