using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// Represents a monitoring/alerting remote system (e.g. SolarWinds, qMulos, AWS CloudWatch) 
/// through which alerts/tickets can be suppressed or managed
/// </summary>
public class EventManagerAlertManagementSystem : EventManagerRemoteSystem
{
    /// <summary>
    /// Name of the field in the Alert Management System that stores the related parent ticket Id, 
    /// used for cascading alert suppression
    /// </summary>
    [Comment("Name of the field in the Alert Management System that stores the related parent ticket Id, used for cascading alert suppression")]
    public string? ParentIdField { get; set; }

    /// <summary>
    /// JSON-serialized type-specific configuration (e.g. account, username, type) for this Alert Management System
    /// </summary>
    [Comment("JSON-serialized type-specific configuration (e.g. account, username, type) for this Alert Management System")]
    public string? ConfigJson { get; set; }
}
