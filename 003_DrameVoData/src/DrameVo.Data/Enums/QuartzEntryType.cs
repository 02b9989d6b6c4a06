/*
 * Two labelled entry kinds: DataMagicSync is 0, the default, and Schedule is 1.
 */
using System.ComponentModel;

namespace DrameVo.Data.Enums;

public enum QuartzEntryType
{
    [Description("DataMagic Sync")]
    DataMagicSync = 0,
    
    [Description("Schedule")]
    Schedule = 1
}
