// Stand-in for the Jira.Api package (not served by NuGet): only what DrameVo.Data uses.
// JiraExtensions takes the service from its caller, so only the contract is needed here.
using Jira.Api.Models;

namespace Jira.Api.Interfaces;

/// <summary>
/// Reads Jira issues.
/// </summary>
public interface IIssueService
{
    Task<IEnumerable<Issue>> GetIssuesFromJqlAsync(string jql, int startAt, int maxIssues, CancellationToken cancellationToken);

    Task<IEnumerable<Issue>> GetIssuesFromJqlAsync(IssueSearchOptions options, CancellationToken cancellationToken);
}
