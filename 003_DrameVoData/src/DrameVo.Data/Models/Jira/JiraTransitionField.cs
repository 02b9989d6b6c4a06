namespace DrameVo.Data.Models.Jira;

/// <summary>
/// A field required when performing a Jira workflow transition.
/// </summary>
public class JiraTransitionField
{
}
