/*
 * Holds the chart series for one node between a start and end time; every property is required and
 * set only at creation.
 */
namespace DrameVo.Data;

public class NodeGraphData
{
    public required IList<NodeGraphDataSeries> Series { get; init; }

    public required Guid NodeId { get; init; }

    public required object TimeResolution { get; init; }

    public required DateTimeOffset StartDateTimeUtc { get; init; }

    public required DateTimeOffset EndDateTimeUtc { get; init; }
}
