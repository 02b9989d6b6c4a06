namespace DrameVo.Data.Enums;

/// <summary>
/// The type of a link in a chain.
/// </summary>
public enum ChainType
{
}
