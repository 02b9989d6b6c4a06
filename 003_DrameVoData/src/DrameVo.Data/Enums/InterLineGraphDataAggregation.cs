namespace DrameVo.Data.Enums;

/// <summary>
/// How the data of a line graph is aggregated (a subset of AdvancedAggregation).
/// </summary>
public enum InterLineGraphDataAggregation
{
    All,
    Count,
    First,
    Last,
    Max,
    Mean,
    Min,
    Sum
}
