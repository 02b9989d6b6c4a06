/*
 * There are two comment kinds, and Default is 0, so an unset value reads as Default.
 */
using System.ComponentModel;

namespace DrameVo.Data.Enums.AlertMagic;

public enum EventManagerCommentType
{
    [Description("Default")]
    Default = 0,
    
    [Description("Override")]
    Override = 1
}
