/*
 * Holds the single project issue function parameter key, "issueKey".
 */
namespace DrameVo.Api.Shared.Constants;

public static class ProjectIssueFunctionConstants
{
    public const string IssueKeyParameter = "issueKey";
}
