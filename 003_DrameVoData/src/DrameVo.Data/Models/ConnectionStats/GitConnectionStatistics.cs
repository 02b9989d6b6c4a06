/*
 * Holds a Git statistics snapshot. The constructor sets the Git type tag on the base.
 */
using DrameVo.Data.Enums;

namespace DrameVo.Data.Models.ConnectionStats;

public class GitConnectionStatistics : ConnectionStatisticsBase
{
    public GitConnectionStatistics()
    {
        StatisticsType = ConnectionStatisticsType.Git;
    }

    public GitConnectionStats? Stats { get; set; }
}
