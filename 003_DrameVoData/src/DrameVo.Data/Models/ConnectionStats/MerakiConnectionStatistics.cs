/*
 * Holds a Meraki statistics snapshot tagged by its constructor. Stats holds named groups of
 * string-to-count pairs, or null.
 */
using System.Collections.Generic;
using DrameVo.Data.Enums;

namespace DrameVo.Data.Models.ConnectionStats;

public class MerakiConnectionStatistics : ConnectionStatisticsBase
{
    public MerakiConnectionStatistics()
    {
        StatisticsType = ConnectionStatisticsType.Meraki;
    }

    public List<KeyValuePair<string, List<KeyValuePair<string, int>>>>? Stats { get; set; }
}
