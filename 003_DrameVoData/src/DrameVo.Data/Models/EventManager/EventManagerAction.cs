using System.Diagnostics.CodeAnalysis;
using Microsoft.EntityFrameworkCore;
namespace DrameVo.Data;

/// <summary>
/// Inherits all common fields including Condition, etc.
/// </summary>
public class EventManagerAction : EventManagerSpec
{    
    /// <summary>
    /// Foreign key reference to the EventManagerIncidentSpec to which this action belongs
    /// </summary>
    [Comment("Foreign key reference to the EventManagerIncidentSpec to which this action belongs")]
    public int EventManagerIncidentSpecId { get; set; }

    /// <summary>
    /// EventManagerIncidentSpec. Specifically, this action relates to the incidents created or updated by the incident spec
    /// </summary>
    public virtual EventManagerIncidentSpec IncidentSpec { get; set; }
    
    /// <summary>
    /// Identifies when this action is triggered relative to incident processing (e.g. OnCreated, OnUpdated, OnCreatedOrUpdated)
    /// </summary>
    [Comment("Identifies when this action is triggered relative to incident processing (e.g. OnCreated, OnUpdated, OnCreatedOrUpdated)")]
    public string ExecutionTrigger { get; set; } = string.Empty;

    /// <summary>
    /// NCalc expression evaluated to perform this action, usually on a remote system
    /// </summary>
    [Comment("NCalc expression evaluated to perform this action, usually on a remote system")]
    public string Action { get; set; } = string.Empty;

    /// <summary>
    /// If true, stops processing any further actions once this one's condition is met and it has executed
    /// </summary>
    [Comment("If true, stops processing any further actions once this one's condition is met and it has executed")]
    public bool StopProcessingIfConditionMet { get; set; }
    
    /// <summary>
    /// Whether to mark overall incident processing as failed if this action throws an exception
    /// </summary>
    [Comment("Whether to mark overall incident processing as failed if this action throws an exception")]
    public bool FailProcessingIfActionFails { get; set; }
}
