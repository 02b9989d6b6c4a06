namespace DrameVo.Data.Models.Jira;

/// <summary>
/// Represents a request to transition a Jira issue.
/// </summary>
public class JiraTransitionRequest
{
    /// <summary>
    /// The key of the issue to transition.
    /// </summary>
    public string IssueKey { get; set; } = string.Empty;

    /// <summary>
    /// The transition ID to perform.
    /// </summary>
    public string TransitionId { get; set; } = string.Empty;

    /// <summary>
    /// Optional comment to include when transitioning the issue.
    /// </summary>
    public string? Comment { get; set; }
    
    /// <summary>
    /// Serialized field values required by the transition (e.g. resolution, assignee). Null or empty if no fields are required.
    /// </summary>
    public string? FieldsJson { get; set; }
}
