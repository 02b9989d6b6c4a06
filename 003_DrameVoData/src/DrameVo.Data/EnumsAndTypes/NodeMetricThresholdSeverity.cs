/*
 * Severity levels with explicit values from 0 to 12, so they can be compared numerically; an unset
 * value reads as Unknown.
 */
namespace DrameVo.Data
{
    public enum NodeMetricThresholdSeverity
    {
        Unknown = 0,
        ExcessCapacity = 1,
        Nominal = 2,
        Anomalous = 3,
        Advisory = 4,
        Caution = 5,
        Alert = 6,
        Degraded = 7,
        Severe = 8,
        Emergency = 9,
        Catastrophic = 10,
        Cataclysmic = 11,
        Apocalyptic = 12,
    }
}
