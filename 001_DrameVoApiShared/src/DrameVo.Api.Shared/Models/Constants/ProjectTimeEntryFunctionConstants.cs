/*
 * Parameter keys for project time entry functions: start date and project.
 */
namespace DrameVo.Api.Shared.Constants;

public static class ProjectTimeEntryFunctionConstants
{
    public const string FromDateParameter = "fromDate";

    public const string ProjectIdParameter = "projectId";
}
