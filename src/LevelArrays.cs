/// <summary>
/// Touches allowed per puzzle level. Index 0 is unused, and 1 to 15 match the 15 levels.
/// </summary>
public static class LevelArrays {
	public static int[] noofTouches = {0, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4};
}
