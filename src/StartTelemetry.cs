/// <summary>
/// The start signal: false until the player's CarTelemetry ends its countdown.
/// </summary>
public static class StartTelemetry {

	public static bool startRace;
}
