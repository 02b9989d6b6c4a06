/*
 * Describes a threshold rule with an operator and severity. The generic subclass passes typeof(T)
 * to the base, so TypeName holds the value type name, for example "Double" for double.
 */
namespace DrameVo.Data;

public abstract class NodeMetricThresholdBase(Type type)
{
    public string? Message { get; set; }

    public string TypeName { get; init; } = type.Name;

    public required NodeMetricThresholdOperator Operator { get; set; }

    public required NodeMetricThresholdSeverity Severity { get; set; }
}

public class NodeMetricThreshold<T> : NodeMetricThresholdBase
{
    public NodeMetricThreshold() : base(typeof(T))
    {
    }

    public required T Value { get; set; }
}
