using UnityEngine;

/// <summary>
/// Shows the exhaust fitted to the car.
/// </summary>
public class ExchausManager : MonoBehaviour {

	public int instalExhaus;

	public void _start () {
		EngineHost.Show (this, "exhaust " + instalExhaus);
	}
}
