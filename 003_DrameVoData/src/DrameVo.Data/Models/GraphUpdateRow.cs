/*
 * One labelled row of nullable numbers, held in GraphUpdateTable.Rows.
 */
namespace DrameVo.Data;

public class GraphUpdateRow
{
    public string Label { get; set; } = string.Empty;
    public List<double?> Data { get; set; } = new();
}
