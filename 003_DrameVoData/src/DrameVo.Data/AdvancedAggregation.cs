/*
 * Lists aggregation kinds with fixed values. Members 0 to 10 repeat Aggregation's names and
 * numbers, and 11 to 19 add condition, date, delta, percentile and uptime kinds.
 */
namespace DrameVo.Data
{
    public enum AdvancedAggregation
    {
        Unknown = 0,
        Mean = 1,
        Min = 2,
        Max = 3,
        First = 4,
        Last = 5,
        Sum = 6,
        Calc = 7,
        Property = 8,
        All = 9,
        Count = 10,
        PercentConditionMet = 11,
        MinDateTime = 12,
        MaxDateTime = 13,
        CountConditionMet = 14,
        Delta = 15,
        DeltaPercent = 16,
        PercentUpTime = 17,
        Percentile = 18,
        PercentUpTimeAdvanced = 19,
    }
}
