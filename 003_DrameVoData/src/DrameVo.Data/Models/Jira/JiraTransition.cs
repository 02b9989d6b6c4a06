namespace DrameVo.Data.Models.Jira;

/// <summary>
/// Represents a workflow transition available for a Jira issue.
/// </summary>
public class JiraTransition
{
    /// <summary>
    /// The transition ID.
    /// </summary>
    public string Id { get; set; } = string.Empty;

    /// <summary>
    /// The transition name.
    /// </summary>
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// List of fields required when performing this transition.
    /// </summary>
    public List<JiraTransitionField> Fields { get; set; } = [];

    /// <summary>
    /// Indicates whether the transition has a user interface for entering the data required for the transition.
    /// </summary>
    public bool HasScreen { get; set; }

    /// <summary>
    /// The ID of the issue status that the transition results in.
    /// </summary>
    public string ToStatusId { get; set; } = string.Empty;

    /// <summary>
    /// The name of the issue status that the transition results in.
    /// </summary>
    public string ToStatusName { get; set; } = string.Empty;

    /// <summary>
    /// The category key of the issue status being transitioned to (e.g. "done", "indeterminate").
    /// </summary>
    public string ToStatusCategory { get; set; } = string.Empty;
}
