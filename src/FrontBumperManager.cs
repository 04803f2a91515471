using UnityEngine;

/// <summary>
/// Shows the front bumper fitted to the car.
/// </summary>
public class FrontBumperManager : MonoBehaviour {

	public int instalFrontBumper;

	public void _start () {
		EngineHost.Show (this, "front bumper " + instalFrontBumper);
	}
}
