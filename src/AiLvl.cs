/// <summary>
/// The opponents' difficulty for the chosen tier (low, medium or high, eight values each) and the
/// track lengths (low 1, low 2, medium 1, medium 2, high 1, high 2), filled by EnemyDifficyli.
/// </summary>
public static class AiLvl {

	public static int[] low = new int[8];
	public static int[] medium = new int[8];
	public static int[] high = new int[8];
	public static int[] lenght = new int[6];
}
