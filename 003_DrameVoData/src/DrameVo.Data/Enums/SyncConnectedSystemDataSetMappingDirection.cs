namespace DrameVo.Data;

/// <summary>
/// The direction a DataSet mapping applies to.
/// </summary>
public enum SyncConnectedSystemDataSetMappingDirection
{
    In,
    Out,
    Join,
    Disabled
}
