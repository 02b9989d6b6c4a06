/*
 * Holds the single Merlin action parameter key, "request".
 */
namespace DrameVo.Api.Shared.Constants;

public static class MerlinActionConstants
{
    public const string RequestParameter = "request";
}
