using System;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// One inbound event appended to an event queue, produced either by a Watcher (for a Sync)
/// or by a WebHook. The queue is ordered by the monotonic <see cref="SequenceNo"/>.
/// </summary>
public class SyncEvent : IdentifiedItem
{
    /// <summary>Which kind of source produced this event: a Watcher (SyncVersion) or a WebHook (MS-24806).</summary>
    [Comment("Which kind of source produced this event: a Watcher (SyncVersion) or a WebHook (MS-24806)")]
    public RoutingRuleOwnerType SourceType { get; set; } = RoutingRuleOwnerType.SyncVersion;

    /// <summary>Foreign key reference to the Sync that owns this event (Watcher source); null for WebHook events.</summary>
    [Comment("Foreign key reference to the Sync that owns this event (Watcher source); null for WebHook events")]
    public int? SyncId { get; set; }
    /// <summary>
    /// Navigation for SyncId. SyncId and WebHookId are both nullable and SourceType defaults to
    /// SyncVersion, so code creating a WebHook event must set SourceType as well as WebHookId.
    /// Nothing in this class checks that exactly one of the two keys is set or that it agrees with
    /// SourceType.
    /// </summary>
    public virtual Sync? Sync { get; set; }

    /// <summary>Foreign key reference to the WebHook that produced this event (WebHook source); null for Watcher events.</summary>
    [Comment("Foreign key reference to the WebHook that produced this event (WebHook source); null for Watcher events")]
    public int? WebHookId { get; set; }
    /// <summary>
    /// Navigation for WebHookId. PayloadJson defaults to "{}" rather than an empty string, so a new
    /// event always holds a valid JSON object; PostgreSQL jsonb rejects an empty string.
    /// DeliveryCount and the attempt timestamps start at zero and null and only change when the
    /// event is claimed.
    /// </summary>
    public virtual WebHook? WebHook { get; set; }

    /// <summary>Monotonic per-queue ordering sequence; the processor drains in ascending order.</summary>
    [Comment("Monotonic per-queue ordering sequence; the processor drains in ascending order")]
    public long SequenceNo { get; set; }

    /// <summary>Where the event came from, e.g. "LogicMonitor" or "Webhook".</summary>
    [Comment("Where the event came from, e.g. \"LogicMonitor\" or \"Webhook\"")]
    public string Source { get; set; } = string.Empty;

    /// <summary>Optional event type/category as reported by the source system.</summary>
    [Comment("Optional event type/category as reported by the source system")]
    public string? EventType { get; set; }

    /// <summary>The raw event payload as a JSON object (JObject), stored as jsonb.</summary>
    [Comment("The raw event payload as a JSON object (JObject), stored as jsonb")]
    public string PayloadJson { get; set; } = "{}";

    /// <summary>Loop guard: hop count for events emitted by scripts; rejected past the global maximum depth.</summary>
    [Comment("Loop guard: hop count for events emitted by scripts; rejected past the global maximum depth")]
    public int Depth { get; set; }

    /// <summary>Optional correlation id linking related events across hops/destinations.</summary>
    [Comment("Optional correlation id linking related events across hops/destinations")]
    public string? CorrelationId { get; set; }

    /// <summary>Lifecycle status of the event in the queue.</summary>
    [Comment("Lifecycle status of the event in the queue")]
    public SyncEventStatus Status { get; set; }

    /// <summary>Number of delivery attempts; incremented at claim, before execution, so a crash still counts.</summary>
    [Comment("Number of delivery attempts; incremented at claim, before execution, so a crash still counts")]
    public int DeliveryCount { get; set; }

    /// <summary>UTC timestamp of the first processing attempt, null until first claimed.</summary>
    [Comment("UTC timestamp of the first processing attempt, null until first claimed")]
    public DateTime? FirstAttemptDateTimeUtc { get; set; }

    /// <summary>UTC timestamp of the most recent processing attempt, null until first claimed.</summary>
    [Comment("UTC timestamp of the most recent processing attempt, null until first claimed")]
    public DateTime? LastAttemptDateTimeUtc { get; set; }

    /// <summary>Id of the routing rule that matched this event (null until routed).</summary>
    [Comment("Id of the routing rule that matched this event (null until routed)")]
    public int? MatchedRuleId { get; set; }

    /// <summary>Id of the SyncScript that processed (or is processing) this event (null until routed).</summary>
    [Comment("Id of the SyncScript that processed (or is processing) this event (null until routed)")]
    public int? ScriptId { get; set; }

    /// <summary>The processing outcome as a JSON object, written back by the script (null until processed).</summary>
    [Comment("The processing outcome as a JSON object, written back by the script (null until processed)")]
    public string? OutcomeJson { get; set; }

    /// <summary>The last error message if a processing attempt failed (null on success).</summary>
    [Comment("The last error message if a processing attempt failed (null on success)")]
    public string? Error { get; set; }
}
