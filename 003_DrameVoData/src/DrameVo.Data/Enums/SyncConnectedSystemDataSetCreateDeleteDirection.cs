namespace DrameVo.Data;

/// <summary>
/// Which direction(s) create and delete operations may flow for a DataSet.
/// </summary>
public enum SyncConnectedSystemDataSetCreateDeleteDirection
{
    In,
    Out,
    Both,
    None
}
