/*
 * Entity holding the current or last-known sync progress for one project key under one Connection.
 * It records the engine state and phase, total and completed weighted units, items remaining and
 * throughput. It also keeps start, update, estimated finish and last success times, and the latest
 * error. It inherits Id and audit timestamps from IdentifiedItem.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// Live/last-known sync status for one Jira project's engine, populated by the
/// per-project <c>JiraProjectSyncEngine</c> and surfaced to the UI.
/// </summary>
public class JiraProjectSyncStatus : IdentifiedItem
{
    [Comment("FK to the Connection whose per-project engine this status belongs to")]
    public int ConnectionId { get; set; }

    /// <summary>
    /// The project key is required and capped at 20 characters; the empty default fails Required.
    /// </summary>
    [Comment("Jira project key this engine syncs")]
    [Required]
    [StringLength(20)]
    public string ProjectKey { get; set; } = string.Empty;

    [Comment("Engine lifecycle state: Idle, Syncing, CaughtUp, Error")]
    public JiraSyncEngineState State { get; set; }

    [Comment("Sync phase currently executing, e.g. Tickets, Attachments")]
    [StringLength(100)]
    public string? CurrentPhase { get; set; }

    /// <summary>
    /// Progress is CompletedUnits divided by TotalUnits; 250 of 1000 is 25 percent. A TotalUnits of
    /// zero, its value before the total is known, must not be used as a divisor.
    /// </summary>
    [Comment("Total weighted work units for the current sync (0 until known)")]
    public long TotalUnits { get; set; }

    [Comment("Weighted work units completed so far")]
    public long CompletedUnits { get; set; }

    [Comment("Count of raw items still to process")]
    public int ItemsRemaining { get; set; }

    [Comment("Recent throughput in weighted units per minute")]
    public double UnitsPerMinute { get; set; }

    [Comment("UTC start of the current sync cycle")]
    public DateTime? StartedAtUtc { get; set; }

    [Comment("UTC timestamp this status was last updated")]
    public DateTime LastUpdatedAtUtc { get; set; }

    [Comment("Estimated UTC completion of the current sync")]
    public DateTime? EstimatedCompletionUtc { get; set; }

    [Comment("UTC timestamp of the last successful sync completion")]
    public DateTime? LastSyncedAtUtc { get; set; }

    /// <summary>
    /// Longer messages do not fit the 2000-character limit.
    /// </summary>
    [Comment("Most recent error message, or null")]
    [StringLength(2000)]
    public string? LastError { get; set; }

    public virtual Connection? Connection { get; set; }
}
