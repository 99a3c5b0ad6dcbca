/// <summary>
/// Static class holding achievement identifier strings as compile-time constants.
/// </summary>
public static class GPGSIds
{
	public const string achievement_fake_achievement = "YOUR_ACHIEVEMENT_ID";
}
