/*
 * Graph data held as rows or as named series. CategoryCount is the length of the first series, or
 * null when there is no series.
 */
namespace DrameVo.Data;

public class GraphUpdateTable
{
    public List<string> SeriesNames { get; set; } = new();
    public List<GraphUpdateRow> Rows { get; } = new();
    public Dictionary<string, List<(string CategoryTitle, double? Value)>>? Series { get; set; } = new();

    public int? CategoryCount => Series?.FirstOrDefault().Value?.Count;
}
