/*
 * Two trigger kinds: Schedule is 0, the default, and Manual is 1.
 */
using System.ComponentModel;

namespace DrameVo.Data.Enums;

public enum ScheduleTriggeredByType
{
    [Description("Schedule")]
    Schedule = 0,
    
    [Description("Manual")]
    Manual = 1,
}
