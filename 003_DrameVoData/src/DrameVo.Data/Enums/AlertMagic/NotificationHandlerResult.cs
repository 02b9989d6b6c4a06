/*
 * The outcomes of handling a notification, each with a label in its Description attribute.
 */
using System.ComponentModel;

namespace DrameVo.Data.Enums.AlertMagic;

public enum NotificationHandlerResult
{
    /// <summary>
    /// NotSpecified is 0, the default value, and it carries the label Queued.
    /// </summary>
    [Description("Queued")]
    NotSpecified = 0,
    
    [Description("Discarded with down parent")]
    SkippedWithDownParent = 1,
    
    [Description("Delayed pending parent")]
    DelayPendingParent = 2,
    
    [Description("Stopped by Incident Spec")]
    StoppedByIncidentSpec = 3,
    
    [Description("De-duplicated")]
    Deduplicated = 4,
    
    /// <summary>
    /// FullyHandled is Int32.MaxValue (2147483647), the largest int, so it compares greater than
    /// every other outcome here.
    /// </summary>
    [Description("Processed successfully")]
    FullyHandled = Int32.MaxValue
}
