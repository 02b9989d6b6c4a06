using System.ComponentModel;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// Identifies which kind of EventManager record a test is targeting, used in conjunction with
/// EventManagerTest.TargetUniqueId to locate the specific record under test and the expression/field of
/// that record which is being evaluated
/// </summary>
public enum EventManagerTestTargetType
{
    /// <summary>
    /// The test targets an EventManagerIncidentSpec (its Condition, AlertCountQuery, Additional Metric Dimensions, or IncidentQuery)
    /// </summary>
    [Description("EMS Incident Spec")]
    [Comment("Targets an EventManagerIncidentSpec record")]
    IncidentSpec,

    /// <summary>
    /// The test targets an EventManagerIncidentMapping record (its Field, Condition, or resulting Expression value)
    /// </summary>
    [Description("EMS Incident Mapping")]
    [Comment("Targets an EventManagerIncidentMapping record")]
    IncidentMapping,
}
