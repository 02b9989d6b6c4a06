using System.ComponentModel;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// Rule evaluated against a payload to find, create or update incidents. Sibling specs are
/// evaluated in Index order, and StopProcessingIfConditionMet can end that sequence early.
/// </summary>
public class EventManagerIncidentSpec : EventManagerSpec
{
    /// <summary>
    /// Foreign key reference to the EventManagerVersion to which this incident spec belongs
    /// </summary>
    [Comment("Foreign key reference to the EventManagerVersion to which this incident spec belongs")]
    public int EventManagerVersionId { get; set; }
    /// <summary>
    /// Owning version. This is virtual, unlike the child collections below, which load only when
    /// included.
    /// </summary>
    public virtual EventManagerVersion EventManagerVersion { get; set; }
    
    /// <summary>
    /// Optional semicolon-separated list of columns to retrieve for each Incident; all columns are returned if not specified
    /// </summary>
    [Comment("Optional semicolon-separated list of columns to retrieve for each Incident; all columns are returned if not specified")]
    public string? IncidentColumns { get; set; }

    /// <summary>
    /// Problem specs that aggregate incidents matched by this spec; each one points back through
    /// its EventManagerIncidentSpecId.
    /// </summary>
    public ICollection<EventManagerProblemSpec> ProblemSpecs { get; set; }

    /// <summary>
    /// If true, stops processing any further incident specs once this one's condition is met
    /// </summary>
    [Comment("If true, stops processing any further incident specs once this one's condition is met")]
    public bool StopProcessingIfConditionMet { get; set; }

    /// <summary>
    /// Actions tied to incidents from this spec, chosen by each action's ExecutionTrigger.
    /// </summary>
    public ICollection<EventManagerAction> Actions { get; set; }


    /// <summary>
    /// Comment specs for incidents from this spec, evaluated in Index order.
    /// </summary>
    public ICollection<EventManagerIncidentCommentSpec> CommentSpecs { get; set; }

    /// <summary>
    /// Field mappings that set target fields on incidents from this spec.
    /// </summary>
    public ICollection<EventManagerIncidentMapping> Mappings { get; set; }
    
    /// <summary>
    /// These display attributes and the Comment attribute below all apply to IncidentQuery.
    /// </summary>
    [DisplayName("Incident Query Expression")]
    [Description("The query expression used to retrieve relevant open incidents. The format will be IMS type specific.")]
    
    /// <summary>
    /// The query expression used to retrieve relevant open incidents from the Incident Management System; the format is IMS type specific
    /// </summary>
    [Comment("The query expression used to retrieve relevant open incidents from the Incident Management System; the format is IMS type specific")]
    public string IncidentQuery { get; set; } = string.Empty;

    /// <summary>
    /// The problem signature that identifies matching incidents, used for deduplication and concurrency management
    /// </summary>
    [Comment(
        "The problem signature that identifies matching incidents, used for deduplication and concurrency management")]
    public string ProblemSignature { get; set; } = string.Empty;
    
    /// <summary>
    /// NCalc expression evaluated to determine the alert count associated with a matching incident
    /// </summary>
    [Comment("NCalc expression evaluated to determine the alert count associated with a matching incident")]
    public string AlertCountQuery { get; set; } = string.Empty;

    /// <summary>
    /// NCalc expression evaluated to populate the EventManager's first additional metric dimension for this incident spec
    /// </summary>
    [Comment("NCalc expression evaluated to populate the EventManager's first additional metric dimension for this incident spec")]
    public string AdditionalMetricDimension1 { get; set; } = string.Empty;

    /// <summary>
    /// NCalc expression evaluated to populate the EventManager's second additional metric dimension for this incident spec
    /// </summary>
    [Comment("NCalc expression evaluated to populate the EventManager's second additional metric dimension for this incident spec")]
    public string AdditionalMetricDimension2 { get; set; } = string.Empty;

    /// <summary>
    /// NCalc expression evaluated to populate the EventManager's third additional metric dimension for this incident spec
    /// </summary>
    [Comment("NCalc expression evaluated to populate the EventManager's third additional metric dimension for this incident spec")]
    public string AdditionalMetricDimension3 { get; set; } = string.Empty;

    /// <summary>
    /// NCalc expression evaluated as a final check immediately before creating an incident; defaults to 'true'
    /// </summary>
    [Comment("NCalc expression evaluated as a final check immediately before creating an incident; defaults to 'true'")]
    public string CreateCondition { get; set; } = "true";
}
