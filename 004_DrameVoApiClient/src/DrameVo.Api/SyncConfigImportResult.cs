namespace DrameVo.Api;

/// <summary>
/// Result of importing a single SyncConfig
/// </summary>
public sealed record SyncConfigImportResult
{
    /// <summary>
    /// Init-only properties, so each value is fixed once the result is built.
    /// </summary>
    public int SyncId { get; init; }
    public int SyncVersionId { get; init; }
    public bool CreatedNewSync { get; init; }
    public int UnresolvedRoutingRuleCount { get; init; }

}
