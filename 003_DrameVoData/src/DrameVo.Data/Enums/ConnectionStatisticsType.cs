namespace DrameVo.Data.Enums;

/// <summary>
/// The kind of connection that a set of connection statistics comes from.
/// </summary>
public enum ConnectionStatisticsType
{
    Cisco,
    Git,
    Highlight,
    LogicMonitor,
    Meraki,
    WordPress
}
