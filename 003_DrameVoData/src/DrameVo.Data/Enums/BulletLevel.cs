namespace DrameVo.Data.Enums;

/// <summary>
/// The level of a bullet in a bulleted list.
/// </summary>
public enum BulletLevel
{
}
