namespace DrameVo.Data.Models.Jira;

/// <summary>
/// Represents a user to whom a Jira issue can be assigned.
/// </summary>
public class ProjectIssueUser
{
}
