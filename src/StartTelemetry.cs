using UnityEngine;

/// <summary>
/// The start signal: false until the player's CarTelemetry ends its countdown.
/// </summary>
public class StartTelemetry : MonoBehaviour {

	public static bool startRace;
}
