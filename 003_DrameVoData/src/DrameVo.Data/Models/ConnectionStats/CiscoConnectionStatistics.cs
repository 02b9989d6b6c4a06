/*
 * Holds a Cisco statistics snapshot. The constructor sets the Cisco type tag on the base.
 */
using DrameVo.Data.Enums;

namespace DrameVo.Data.Models.ConnectionStats;

public class CiscoConnectionStatistics : ConnectionStatisticsBase
{
    public CiscoConnectionStatistics()
    {
        StatisticsType = ConnectionStatisticsType.Cisco;
    }

    public CiscoConnectionStats? Stats { get; set; }
}
