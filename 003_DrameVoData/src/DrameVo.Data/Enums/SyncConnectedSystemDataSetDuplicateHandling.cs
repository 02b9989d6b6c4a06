namespace DrameVo.Data;

/// <summary>
/// How duplicate matches between the Connected System and internal state are resolved.
/// </summary>
public enum SyncConnectedSystemDataSetDuplicateHandling
{
    Remedy,
    Discard,
    RemoveFromConnectedSystem
}
