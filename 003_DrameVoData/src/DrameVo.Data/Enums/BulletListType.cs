namespace DrameVo.Data.Enums;

/// <summary>
/// The type of a bulleted list.
/// </summary>
public enum BulletListType
{
}
