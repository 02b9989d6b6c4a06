using System.ComponentModel;

namespace DrameVo.Data.Interchange.AlertMagic.V1;

/// <summary>
/// Held in IntegrationConfig.IncidentSpecs. Every list starts empty rather than null, except
/// IncidentColumns, which stays null when absent, so only that list needs a null check.
/// </summary>
public class IncidentSpecConfig
{
    public int EventManagerIncidentSpecId { get; set; }

    public string Name { get; set; } = string.Empty;

    public string Comment { get; set; } = string.Empty;

    public string Condition { get; set; } = string.Empty;

    /// <summary>
    /// Create Condition is an expression that evaluates to true or false to decide whether an Incident
    /// should be created.
    /// </summary>
    public string CreateCondition { get; set; } = "true";

    /// <summary>
    /// This is an expression or query that is used to select the incident that the alert is associated with.
    /// </summary>
    [DisplayName("Incident Query Expression")]
    [Description("The query expression used to retrieve relevant open incidents. The format will be IMS type specific.")]
    public string IncidentQuery { get; set; } = string.Empty;

    /// <summary>
    /// This is an expression that evaluates to the appropriate problem to be linked to the Incident.
    /// </summary>
    public string ProblemSignature { get; set; } = string.Empty; 

    public string AlertCountQuery { get; set; } = string.Empty;

    /// <summary>
    /// These are three fixed dimension slots rather than a list. Each defaults to empty.
    /// </summary>
    public string AdditionalMetricDimension1 { get; set; } = string.Empty;

    public string AdditionalMetricDimension2 { get; set; } = string.Empty;

    public string AdditionalMetricDimension3 { get; set; } = string.Empty;

    /// <summary>
    /// Called Problems in the UI but actually are slices of Incidents
    /// </summary>
    public IList<ProblemSpecConfig> ProblemSpecs { get; set; } = new List<ProblemSpecConfig>();

    public IList<CommentSpecConfig> Comments { get; set; } = new List<CommentSpecConfig>();

    public IList<Mapping> Mappings { get; set; } = new List<Mapping>();

    /// <summary>
    /// Indicates whether the processing chain should be terminated if the condition is met.
    /// </summary>
    public bool StopProcessingIfConditionMet { get; set; }

    /// <summary>
    /// Actions to be performed when processing the Incident Spec.
    /// </summary>
    [DisplayName("Actions collection")]
    [Description("A collection of actions performed whilst processing the incident spec.")]
    public IList<ActionConfig> Actions { get; set; } = new List<ActionConfig>();

    public Guid UniqueId { get; set; } = Guid.NewGuid();

    /// <summary>
    /// The Ids of IMS incidents with the specified number are to be correlated and updated with alert incident and
    /// problem detail.
    /// </summary>
    public IList<string>? IncidentColumns { get; set; }
}
