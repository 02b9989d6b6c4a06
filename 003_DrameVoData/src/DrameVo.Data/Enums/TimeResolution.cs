namespace DrameVo.Data;

/// <summary>
/// The time resolution of a node graph data series.
/// </summary>
public enum TimeResolution
{
    OneSecond,
    OneMinute,
    FiveMinutes,
    FifteenMinutes,
    ThirtyMinutes,
    Hourly,
    Daily,
    OneWeek,
    Monthly
}
