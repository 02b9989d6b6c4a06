/*
 * Holds one metric's chart values keyed by timestamp at a given time resolution; each value may be
 * null.
 */
namespace DrameVo.Data;

public class NodeGraphDataSeries
{
    public required string MetricName { get; set; }

    public TimeResolution TimeResolution { get; set; }

    public Dictionary<DateTimeOffset, double?> Values { get; set; } = [];
}
