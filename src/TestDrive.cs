/// <summary>
/// Set while the player test-drives a car from the shop, so the car stays where it was spawned.
/// </summary>
public class TestDrive {

	public static bool testDrive;
}
