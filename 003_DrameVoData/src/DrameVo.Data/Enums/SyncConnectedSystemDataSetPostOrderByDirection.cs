namespace DrameVo.Data;

/// <summary>
/// The direction of the post-query order-by of a DataSet.
/// </summary>
public enum SyncConnectedSystemDataSetPostOrderByDirection
{
    Ascending,
    Descending
}
