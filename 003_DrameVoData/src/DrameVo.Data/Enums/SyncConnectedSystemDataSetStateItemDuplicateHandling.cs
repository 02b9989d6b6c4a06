namespace DrameVo.Data;

/// <summary>
/// How duplicate matches within the internal Sync state are resolved.
/// </summary>
public enum SyncConnectedSystemDataSetStateItemDuplicateHandling
{
}
