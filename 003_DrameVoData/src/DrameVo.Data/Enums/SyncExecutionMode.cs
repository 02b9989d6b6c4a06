namespace DrameVo.Data;

/// <summary>
/// Whether a sync version runs in DryRun mode (no changes applied) or Execute mode (changes applied).
/// </summary>
public enum SyncExecutionMode
{
    DryRun,
    Execute
}
