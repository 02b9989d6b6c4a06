using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// Inherits all common fields including Condition, Termination Action, etc.
/// The UniqueId is retained in cases of updates to properly identify the Service Agreement.
/// </summary>
public class EventManagerProblemSpecAction : EventManagerSpec
{
    /// <summary>
    /// Foreign key to the EventManagerProblemSpec to which this action belongs
    /// </summary>
    [Comment("Foreign key to the EventManagerProblemSpec to which this action belongs")]
    public int EventManagerProblemSpecId { get; set; }
    
    /// <summary>
    /// The EventManagerProblemSpec, Specifically, this action relates to the incidents created or updated by the problem spec
    /// </summary>
    public virtual EventManagerProblemSpec ProblemSpec { get; set; }

    /// <summary>
    /// The time at which the action is triggered, e.g. OnCreated, OnUpdated, or OnCreatedOrUpdated
    /// </summary>
    [Comment("The time at which the action is triggered, e.g. OnCreated, OnUpdated, or OnCreatedOrUpdated")]
    public string ExecutionTrigger { get; set; } = string.Empty;
    
    /// <summary>
    /// The event which is to be executed IF the condition is met, usually an http request to a remote server
    /// </summary>
    [Comment("The NCalc expression evaluated to perform this action")]
    public string Action { get; set; } = string.Empty;

    /// <summary>
    /// Whether or not to bypass processing of subsequent actions following the execution of this action
    /// </summary>
    [Comment("Whether to bypass processing of subsequent actions once this one has been executed")]
    public bool StopProcessingIfConditionMet { get; set; }
    
    /// <summary>
    /// Whether or not to mark processing as a whole is failed as a result of this action Exception'ing
    /// </summary>
    [Comment("Whether to mark the overall processing as failed if this action throws an exception")]
    public bool FailProcessingIfActionFails { get; set; }
}
