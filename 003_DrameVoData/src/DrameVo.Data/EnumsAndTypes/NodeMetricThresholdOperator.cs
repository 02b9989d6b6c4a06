/*
 * Threshold comparison operators; implicit values follow declaration order, from GreaterThan as 0.
 */
namespace DrameVo.Data
{
    public enum NodeMetricThresholdOperator
    {
        GreaterThan,
        GreaterThanOrEqual,
        EqualTo,
        LessThan,
        LessThanOrEqual,
        NotEqualTo
    }
}
