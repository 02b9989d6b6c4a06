/*
 * Holds a Highlight statistics snapshot. The constructor sets the Highlight type tag on the base
 * class.
 */
using DrameVo.Data.Enums;

namespace DrameVo.Data.Models.ConnectionStats;

public class HighlightConnectionStatistics : ConnectionStatisticsBase
{
    public HighlightConnectionStatistics()
    {
        StatisticsType = ConnectionStatisticsType.Highlight;
    }

    public HighlightConnectionStats? Stats { get; set; }
}
