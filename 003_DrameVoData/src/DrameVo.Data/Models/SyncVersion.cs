/*
 * Holds one version of a Sync's configuration as an EF Core entity. It records whether the version
 * runs once or loops, whether it runs in DryRun or Execute mode, how old the state cache may get,
 * and separate switches and scheduling for the reconciliation part and the event-processing part.
 * Its child connected systems, state DataSets and routing rules hang off the nullable collections
 * at the end.
 */
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

public class SyncVersion : NamedItem
{
    public virtual Sync? Sync { get; set; }

    [Comment("Foreign key reference to the parent Sync configuration that this version belongs to")]
    public int SyncId { get; set; }

    [Comment("Whether the sync engine should run this version once and then stop, rather than looping continuously")]
    public bool StopAfterInitialSync { get; set; }

    [Comment("Whether this version runs in DryRun mode (no changes applied) or Execute mode (changes applied) against Connected Systems")]
    public SyncExecutionMode ExecutionMode { get; set; }

    [Comment("The maximum age, in hours, of the on-disk state cache file before it is considered stale (imported from the original config MaxFileAgeHours)")]
    public double MaxFileAgeHours { get; set; }

    /// <summary>
    /// The two switches default differently: a new version has reconciliation on and event
    /// processing off until EventProcessingEnabled is set.
    /// </summary>
    [Comment("Whether the sync/reconciliation part of this version runs (MS-24788)")]
    public bool SyncEnabled { get; set; } = true;

    [Comment("Whether the event-processing part (tail + queue drain) of this version runs (MS-24788)")]
    public bool EventProcessingEnabled { get; set; }

    [Comment("How the sync part is scheduled: continuously (with a break) or via a Quartz cron (MS-24788)")]
    public SyncScheduleMode SyncScheduleMode { get; set; }

    [Comment("Quartz cron schedule for the sync part when SyncScheduleMode is Cron")]
    public string? SyncScheduleCron { get; set; }

    [Comment("Break between continuous sync runs, in seconds (0 = run as close to back-to-back as possible)")]
    public int SyncContinuousBreakSeconds { get; set; }

    /// <summary>
    /// These collections are null until populated, so callers must check them before enumerating.
    /// </summary>
    public virtual IEnumerable<SyncConnectedSystem>? ConnectedSystems { get; set; }
    public virtual IEnumerable<SyncStateDataSet>? StateDataSets { get; set; }

    /// <summary>Event-routing rules for this Sync version.</summary>
    public virtual IEnumerable<RoutingRule>? RoutingRules { get; set; }
}
