using UnityEngine;

/// <summary>
/// Shows the rear bumper fitted to the car.
/// </summary>
public class RearBumperManager : MonoBehaviour {

	public int instalRearBumper;

	public void _start () {
		EngineHost.Show (this, "rear bumper " + instalRearBumper);
	}
}
