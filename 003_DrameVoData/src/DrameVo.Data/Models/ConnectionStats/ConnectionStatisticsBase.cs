using DrameVo.Data.Enums;

namespace DrameVo.Data.Models.ConnectionStats;

/// <summary>
/// Provides common metadata for system-level statistic snapshots.
/// </summary>
public class ConnectionStatisticsBase
{
    /// <summary>
    /// required, so an object initialiser must set it. DateTime.Kind is not checked here.
    /// </summary>
    public required DateTime CollectedDateTimeUtc { get; set; }

    public string? FailureMessage { get; set; }

    public ConnectionStatisticsType StatisticsType { get; set; }
}
