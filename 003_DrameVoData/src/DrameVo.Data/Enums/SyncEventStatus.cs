namespace DrameVo.Data;

/// <summary>
/// The lifecycle status of a sync event in the queue.
/// </summary>
public enum SyncEventStatus
{
}
