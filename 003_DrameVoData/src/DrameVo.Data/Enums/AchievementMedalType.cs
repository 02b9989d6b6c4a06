namespace DrameVo.Data.Enums;

/// <summary>
/// The highest achievement level that has commentary.
/// </summary>
public enum AchievementMedalType
{
    None,
    Level1,
    Level2,
    Level3,
    Level4,
    Level5
}
