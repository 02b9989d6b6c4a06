/*
 * String keys for the parameters of the Elastic Search functions. Each value is the literal key
 * that senders and readers must match, so changing a value changes the key on the wire. The
 * per-level include flags and LogLevelsParameter are separate keys.
 */
namespace DrameVo.Api.Shared.Constants;

public static class ElasticSearchFunctionConstants
{
    public const string EndDateTicksParameter = "endDateTicks";

    public const string EntityIdParameter = "entityId";

    public const string IncludeTraceParameter = "includeTrace";

    public const string IncludeDebugParameter = "includeDebug";

    public const string IncludeInformationParameter = "includeInformation";

    public const string IncludeWarningParameter = "includeWarning";

    public const string IncludeErrorParameter = "includeError";

    public const string IncludeCriticalParameter = "includeCritical";

    public const string LogLevelsParameter = "logLevels";

    /// <summary>
    /// Skip and take form the paging pair.
    /// </summary>
    public const string SkipParameter = "skip";

    public const string SortDescendingParameter = "sortDescending";

    public const string StartDateTicksParameter = "startDateTicks";

    public const string TakeParameter = "take";
}
