namespace DrameVo.Data;

/// <summary>
/// The type of the field a table column is sorted by.
/// </summary>
public enum SortFieldType
{
}
