using Microsoft.EntityFrameworkCore;


namespace DrameVo.Data;

/// <summary>
/// Aggregates incidents matched by the parent incident spec into problems. For example, with
/// ThresholdCount 3 and PeriodHours 24, the problem exists once three matching alerts or incidents
/// share the signature within 24 hours. PeriodHours of 0 or less is not valid.
/// </summary>
public class EventManagerProblemSpec : EventManagerSpec
{
    /// <summary>
    /// Foreign key to the EventManagerIncidentSpec whose matching incidents are aggregated into problems by this spec
    /// </summary>
    [Comment("Foreign key to the EventManagerIncidentSpec whose matching incidents are aggregated into problems by this spec")]
    public int EventManagerIncidentSpecId { get; set; }

    /// <summary>
    /// Parent incident spec; its ProblemSignature identifies the incidents counted toward this
    /// problem.
    /// </summary>
    public EventManagerIncidentSpec EventManagerIncidentSpec { get; set; }
    
    /// <summary>
    /// The type of threshold (e.g. None, Alert, or Incident count) which will cause this problem to be triggered
    /// </summary>
    [Comment("The type of threshold (e.g. None, Alert, or Incident count) which will cause this problem to be triggered")]
    public EventManagerProblemThresholdType ThresholdType { get; set; }
    
    /// <summary>
    /// When set, the number of alerts or incidents with this ProblemSignature that must occur within PeriodHours 
    /// hours in order for the Problem to be considered to exist
    /// </summary>
    [Comment("When set, the number of alerts or incidents with this ProblemSignature that must occur within PeriodHours hours for the problem to be considered to exist")]
    public int ThresholdCount { get; set; }

    /// <summary>
    /// The number of hours within which Alert/Incident re-occurances must occur (in order to count towards ThresholdCount) in order for the Problem to be considered to exist. Must be greater than 0 to be valid.
    /// </summary>
    [Comment("The number of hours within which re-occurrences must occur for the problem to be considered to exist; must be greater than zero to be valid")]
    public double PeriodHours { get; set; }

    /// <summary>
    /// The query used to determine matching Incidents (which are likely closed) that count towards a problem
    /// </summary>
    [Comment("The query used to determine matching incidents (which are likely closed) that count towards this problem")]
    public string IncidentQuery { get; set; } = string.Empty;

    /// <summary>
    /// The query used to determine the associated problems in the IMS
    /// </summary>
    [Comment("The query used to determine the associated problems in the IMS")]
    public string ProblemQuery { get; set; } = string.Empty;
    
    /// <summary>
    /// Child collections are not virtual and have no initializer, so they stay null until included
    /// or assigned.
    /// </summary>
    public ICollection<EventManagerProblemCommentSpec> CommentSpecs { get; set; }
    public ICollection<EventManagerProblemMapping> Mappings { get; set; }
    public ICollection<EventManagerProblemSpecAction> Actions { get; set; }
    
}
