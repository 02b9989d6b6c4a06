/*
 * Pages through a Jira JQL search until the requested count is collected or the server returns an
 * empty page. An authentication failure is rethrown as a MacroExecutionException with a
 * user-facing message. GetAllIssues drives the loop and FetchPageAsync sends each request.
 */
using Jira.Api.Interfaces;
using Jira.Api.Models;
using DrameVo.Data.Exceptions;
using System.Security.Authentication;

namespace DrameVo.Data.Extensions
{
    public static class JiraExtensions
    {
        public static async Task<List<Issue>> GetAllIssues(this IIssueService issueService, string jql, int skip, int take, CancellationToken cancellationToken, IReadOnlyList<string> fieldNames = null)
        {
            ArgumentNullException.ThrowIfNull(issueService);

            var allIssues = new List<Issue>();
            try
            {
                // Each pass asks only for the shortfall from the advanced skip; e.g. take 250
                // against a server cap of 100 fetches 100, 100, then 50. A take of 0 sends no
                // request.
                while (take - allIssues.Count != 0)
                {
                    var issues = (await FetchPageAsync(issueService, jql, skip, take - allIssues.Count, fieldNames, cancellationToken).ConfigureAwait(false)).ToList();

                    // An empty page means no more results, so fewer than take issues may come
                    // back.
                    if (issues.Count is 0)
                    {
                        break;
                    }

                    // Only a first page can equal take, since later requests ask for less.
                    if (issues.Count == take)
                    {
                        allIssues.AddRange(issues);
                        break;
                    }

                    allIssues.AddRange(issues);

                    skip += issues.Count;
                }

                return allIssues;
            }
            catch (AuthenticationException)
            {
                throw new MacroExecutionException("Jira returned a 401 (Unauthorised) status code. Please check the credentials on your Jira Connection.");
            }
        }

        private static async Task<IEnumerable<Issue>> FetchPageAsync(IIssueService issueService, string jql, int skip, int maxIssues, IReadOnlyList<string> fieldNames, CancellationToken cancellationToken)
        {
            // With no field names the plain overload is used; otherwise basic fields are turned
            // off and only the listed fields are requested.
            if (fieldNames is null || fieldNames.Count is 0)
            {
                return await issueService.GetIssuesFromJqlAsync(jql, skip, maxIssues, cancellationToken).ConfigureAwait(false);
            }

            var searchOptions = new IssueSearchOptions(jql)
            {
                StartAt = skip,
                MaxIssuesPerRequest = maxIssues,
                FetchBasicFields = false,
                AdditionalFields = new List<string>(fieldNames),
            };

            return await issueService.GetIssuesFromJqlAsync(searchOptions, cancellationToken).ConfigureAwait(false);
        }
    }
}
