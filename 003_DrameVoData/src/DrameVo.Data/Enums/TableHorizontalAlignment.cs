namespace DrameVo.Data;

/// <summary>
/// The horizontal alignment of a table column.
/// </summary>
public enum TableHorizontalAlignment
{
}
