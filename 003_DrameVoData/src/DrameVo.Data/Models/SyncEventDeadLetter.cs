using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// A terminal record of an event that exhausted its retries or hit the loop guard,
/// held in its own table apart from the live queue.
/// </summary>
/// <remarks>
/// No <c>Status</c> column: a row's presence in this table IS its status.
/// </remarks>
public class SyncEventDeadLetter : IdentifiedItem
{
    /// <summary>Id the event had on the live queue before it was dead-lettered.</summary>
    [Comment("Id the event had on the live queue before it was dead-lettered")]
    public int OriginalSyncEventId { get; set; }

    /// <summary>Which kind of source produced the event: a Watcher (SyncVersion) or a WebHook (MS-24806).</summary>
    [Comment("Which kind of source produced the event: a Watcher (SyncVersion) or a WebHook (MS-24806)")]
    public RoutingRuleOwnerType SourceType { get; set; } = RoutingRuleOwnerType.SyncVersion;

    /// <summary>Foreign key reference to the Sync that owned the event (Watcher source); null for WebHook events.</summary>
    [Comment("Foreign key reference to the Sync that owned the event (Watcher source); null for WebHook events")]
    public int? SyncId { get; set; }
    /// <summary>
    /// Navigation for SyncId. The event's payload, depth, correlation id and error are copied into
    /// this row, so it reads without the live event. OriginalSyncEventId is kept as a plain id with
    /// no navigation property.
    /// </summary>
    public virtual Sync? Sync { get; set; }

    /// <summary>Foreign key reference to the WebHook that produced the event (WebHook source); null for Watcher events.</summary>
    [Comment("Foreign key reference to the WebHook that produced the event (WebHook source); null for Watcher events")]
    public int? WebHookId { get; set; }
    /// <summary>
    /// Navigation for WebHookId. As on the live queue, SourceType defaults to SyncVersion, so
    /// moving a WebHook event here must carry SourceType across, not only WebHookId.
    /// </summary>
    public virtual WebHook? WebHook { get; set; }

    /// <summary>Where the event came from, e.g. "LogicMonitor" or "Webhook".</summary>
    [Comment("Where the event came from, e.g. \"LogicMonitor\" or \"Webhook\"")]
    public string Source { get; set; } = string.Empty;

    /// <summary>Optional event type/category as reported by the source system.</summary>
    [Comment("Optional event type/category as reported by the source system")]
    public string? EventType { get; set; }

    /// <summary>The raw event payload as a JSON object (JObject), stored as jsonb.</summary>
    [Comment("The raw event payload as a JSON object (JObject), stored as jsonb")]
    public string PayloadJson { get; set; } = "{}";

    /// <summary>Hop depth the event had reached (loop guard).</summary>
    [Comment("Hop depth the event had reached (loop guard)")]
    public int Depth { get; set; }

    /// <summary>Optional correlation id linking related events across hops/destinations.</summary>
    [Comment("Optional correlation id linking related events across hops/destinations")]
    public string? CorrelationId { get; set; }

    /// <summary>Why the event was dead-lettered, e.g. "MaxRetriesExceeded" or "LoopGuardExceeded".</summary>
    [Comment("Why the event was dead-lettered, e.g. \"MaxRetriesExceeded\" or \"LoopGuardExceeded\"")]
    public string Reason { get; set; } = string.Empty;

    /// <summary>Total delivery attempts made before dead-lettering.</summary>
    [Comment("Total delivery attempts made before dead-lettering")]
    public int DeliveryCount { get; set; }

    /// <summary>The last error message from the final failed attempt, if any.</summary>
    [Comment("The last error message from the final failed attempt, if any")]
    public string? Error { get; set; }
}
