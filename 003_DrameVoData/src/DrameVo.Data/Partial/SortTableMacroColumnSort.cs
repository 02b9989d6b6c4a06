/*
 * Describes one column's sort rule: its column index, field type and direction, all three required
 * at creation.
 */
namespace DrameVo.Data;

public class SortTableMacroColumnSort
{
  public required int ColumnIndex { get; init; }

  public required SortFieldType SortFieldType { get; init; }

  public required OrderDirection OrderDirection { get; init; }
}
