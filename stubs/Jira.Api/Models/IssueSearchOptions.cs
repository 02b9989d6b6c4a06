// Stand-in for the Jira.Api package (not served by NuGet): only what DrameVo.Data uses.
namespace Jira.Api.Models;

/// <summary>
/// The options of a JQL issue search.
/// </summary>
public class IssueSearchOptions(string jql)
{
    public string Jql { get; } = jql;

    public int? StartAt { get; set; }

    public int? MaxIssuesPerRequest { get; set; }

    public bool FetchBasicFields { get; set; } = true;

    public IList<string> AdditionalFields { get; set; } = [];
}
