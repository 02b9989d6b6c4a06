/*
 * Defines a node metric's description, type, unit and threshold message. The generic subclass adds
 * thresholds typed to the metric's value. None is a shared, empty read-only metric map.
 */
namespace DrameVo.Data;

public class NodeMetricBase
{
    public static IReadOnlyDictionary<string, NodeMetricBase> None { get; }
        = new Dictionary<string, NodeMetricBase>();

    public string ThresholdMessage { get; set; } = string.Empty;

    public required string Description { get; set; }

    public required NodeMetricType MetricType { get; set; }

    public required string Unit { get; set; }
}

public class NodeMetric<T> : NodeMetricBase
{
    public required IReadOnlyCollection<NodeMetricThreshold<T>> Thresholds { get; set; }
}
