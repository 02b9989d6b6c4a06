/*
 * EF Core entity naming one internal state DataSet, tied to its parent SyncVersion by
 * SyncVersionId and the matching navigation.
 */
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

public class SyncStateDataSet : NamedItem
{
    public virtual SyncVersion? SyncVersion { get; set; }

    [Comment("Foreign key reference to the SyncVersion that this internal state DataSet definition belongs to")]
    public int SyncVersionId { get; set; }
}
