using System;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// Per-DataSet health record produced by one sync run. One row is recorded per
/// ConnectedSystem DataSet that was processed during a run.
/// </summary>
public class SyncDataSetHealth : IdentifiedItem
{
    /// <summary>Foreign key reference to the owning tenant (health rows are tenant-scoped).</summary>
    [Comment("Foreign key reference to the owning tenant (health rows are tenant-scoped)")]
    public int TenantId { get; set; }

    /// <summary>Foreign key reference to the Sync this DataSet belongs to.</summary>
    [Comment("Foreign key reference to the Sync this DataSet belongs to")]
    public int SyncId { get; set; }
    /// <summary>
    /// Navigation for SyncId. SyncVersionId and TenantId have no navigation here, and the connected
    /// system and DataSet are stored by name as plain strings, so renaming them later leaves
    /// existing health rows unchanged. DurationMs is stored, not computed from the two timestamps
    /// in this class, so a writer must set it alongside them: a refresh spanning 2.5 seconds would
    /// hold 2500. The four counts are separate columns, and nothing here requires them to add up to
    /// ConnectedSystemItemCount.
    /// </summary>
    public virtual Sync? Sync { get; set; }

    /// <summary>Foreign key reference to the SyncVersion that was running during this run.</summary>
    [Comment("The SyncVersion that was running when this record was captured")]
    public int SyncVersionId { get; set; }

    /// <summary>Name of the connected system that owns this DataSet (the engine is name-based).</summary>
    [Comment("Name of the connected system that owns this DataSet (the engine is name-based)")]
    public string ConnectedSystemName { get; set; } = string.Empty;

    /// <summary>Name of the DataSet (the connected system's DataSet) that was refreshed.</summary>
    [Comment("Name of the DataSet (the connected system's DataSet) that was refreshed")]
    public string DataSetName { get; set; } = string.Empty;

    /// <summary>
    /// Name of the state DataSet this connected-system DataSet reconciles against; null if
    /// it could not be resolved.
    /// </summary>
    [Comment("Name of the state DataSet this connected-system DataSet reconciles against; null if unresolved")]
    public string? StateDataSetName { get; set; }

    /// <summary>Terminal outcome of the DataSet refresh.</summary>
    [Comment("Terminal outcome of the DataSet refresh")]
    public SyncDataSetHealthStatus Status { get; set; }

    /// <summary>UTC timestamp when this DataSet refresh started.</summary>
    [Comment("UTC timestamp when this DataSet refresh started")]
    public DateTime StartedDateTimeUtc { get; set; }

    /// <summary>UTC timestamp when this DataSet refresh finished (or was abandoned on timeout).</summary>
    [Comment("UTC timestamp when this DataSet refresh finished (or was abandoned on timeout)")]
    public DateTime CompletedDateTimeUtc { get; set; }

    /// <summary>Duration of the DataSet refresh in milliseconds.</summary>
    [Comment("Duration of the DataSet refresh in milliseconds")]
    public long DurationMs { get; set; }

    /// <summary>Number of items read from the connected system for this DataSet.</summary>
    [Comment("Number of items read from the connected system for this DataSet")]
    public int ConnectedSystemItemCount { get; set; }

    /// <summary>Number of sync actions that executed successfully.</summary>
    [Comment("Number of sync actions that executed successfully")]
    public int SuccessCount { get; set; }

    /// <summary>Number of sync actions that failed.</summary>
    [Comment("Number of sync actions that failed")]
    public int FailureCount { get; set; }

    /// <summary>Number of sync actions with no result recorded.</summary>
    [Comment("Number of sync actions with no result recorded")]
    public int NoneCount { get; set; }

    /// <summary>Number of sync actions still pending at capture time.</summary>
    [Comment("Number of sync actions still pending at capture time")]
    public int PendingCount { get; set; }

    /// <summary>Failure or timeout message when Status is not Succeeded; null on success.</summary>
    [Comment("Failure or timeout message when Status is not Succeeded; null on success")]
    public string? Error { get; set; }
}
