/*
 * Configures one external system inside a sync version: whether it runs, how often its loop
 * repeats, which connection reaches it, and which write operations may flow in each direction. It
 * belongs to one SyncVersion and holds data sets that repeat the same permission flags.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

public class SyncConnectedSystem : NamedItem
{
    [Comment("Whether this Connected System is actively processed by the ConnectMagic sync loop")]
    public bool IsEnabled { get; set; }

    /// <summary>
    /// A count in seconds; for example, 300 means a five-minute gap between loop runs.
    /// </summary>
    [Comment("The interval, in seconds, between successive sync loop iterations for this Connected System")]
    public int LoopPeriodicitySeconds { get; set; }

    /// <summary>
    /// The six direction flags below sit beside this one, and this class does not combine them.
    /// SyncConnectedSystemDataSet carries the same set for each data set.
    /// </summary>
    [Comment("Whether the sync engine is permitted to write (create/update/delete) data to or from this Connected System at all")]
    public bool CanWrite { get; set; }

    [Comment("Whether items may be created in the internal Sync state from data read in (In direction) from this Connected System")]
    public bool CanCreateIn { get; set; }

    [Comment("Whether items may be updated in the internal Sync state from data read in (In direction) from this Connected System")]
    public bool CanUpdateIn { get; set; }

    [Comment("Whether items may be deleted from the internal Sync state as a result of data read in (In direction) from this Connected System")]
    public bool CanDeleteIn { get; set; }

    [Comment("Whether items may be created on this Connected System from the internal Sync state (Out direction)")]
    public bool CanCreateOut { get; set; }

    [Comment("Whether items may be updated on this Connected System from the internal Sync state (Out direction)")]
    public bool CanUpdateOut { get; set; }

    [Comment("Whether items may be deleted on this Connected System as a result of the internal Sync state (Out direction)")]
    public bool CanDeleteOut { get; set; }

    public virtual SyncVersion? SyncVersion { get; set; }

    /// <summary>
    /// Non-nullable, so by EF Core convention each connected system must belong to a SyncVersion.
    /// </summary>
    [Comment("Foreign key reference to the SyncVersion that this Connected System configuration belongs to")]
    public int SyncVersionId { get; set; }
    public virtual IEnumerable<SyncConnectedSystemDataSet>? DataSets { get; set; }

    /// <summary>
    /// Also non-nullable, so each connected system must reference exactly one Connection.
    /// </summary>
    [Comment("Foreign key reference to the Connection used to communicate with the external system")]
    public int ConnectionId { get; set; }
    public virtual Connection? Connection { get; set; }
}
