/*
 * A problem entry nested under an incident spec, with its own condition, mappings, threshold
 * settings, queries, comments and actions; every collection starts empty.
 */
using System.ComponentModel;

namespace DrameVo.Data.Interchange.AlertMagic.V1;

public class ProblemSpecConfig
{
    public int EventManagerProblemSpecId { get; set; }

    public string Name { get; set; } = string.Empty;

    public string Comment { get; set; } = string.Empty;

    public string Condition { get; set; } = string.Empty;

    public IList<Mapping> Mappings { get; set; } = new List<Mapping>();

    /// <summary>
    /// ThresholdType is free text that defaults to "None"; ThresholdCount and PeriodHours default
    /// to 0 and are not checked against it here.
    /// </summary>
    public string ThresholdType { get; set; } = "None";

    public int ThresholdCount { get; set; }

    public double PeriodHours { get; set; }

    public string IncidentQuery { get; set; } = string.Empty;

    public string ProblemQuery { get; set; } = string.Empty;

    public IList<CommentSpecConfig> Comments { get; set; } = new List<CommentSpecConfig>();

    /// <summary>
    /// Actions to be performed when activating the Problem Spec.
    /// </summary>
    [DisplayName("Actions collection")]
    [Description("A collection of actions performed whilst processing the problem spec.")]
    public IList<ActionConfig> Actions { get; set; } = new List<ActionConfig>();

    /// <summary>
    /// Each instance gets a fresh Guid unless a deserializer or caller overwrites it.
    /// </summary>
    public Guid UniqueId { get; set; } = Guid.NewGuid();
}
