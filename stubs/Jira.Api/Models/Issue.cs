// Stand-in for the Jira.Api package (not served by NuGet): only what DrameVo.Data uses.
// DrameVo.Data's JiraExtensions pages through Issues and reads none of their members.
namespace Jira.Api.Models;

/// <summary>
/// A Jira issue.
/// </summary>
public class Issue
{
}
