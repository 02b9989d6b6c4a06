namespace DrameVo.Data;

/// <summary>
/// The terminal outcome of a DataSet refresh.
/// </summary>
public enum SyncDataSetHealthStatus
{
    Succeeded,
    Failed,
    TimedOut
}
