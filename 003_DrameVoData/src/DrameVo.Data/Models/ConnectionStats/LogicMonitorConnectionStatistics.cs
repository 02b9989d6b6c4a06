/*
 * Holds a LogicMonitor statistics snapshot. The constructor sets the LogicMonitor type tag on the
 * base class.
 */
using DrameVo.Data.Enums;

namespace DrameVo.Data.Models.ConnectionStats;

public class LogicMonitorConnectionStatistics : ConnectionStatisticsBase
{
    public LogicMonitorConnectionStatistics()
    {
        StatisticsType = ConnectionStatisticsType.LogicMonitor;
    }

    public LogicMonitorConnectionStats? Stats { get; set; }
}
