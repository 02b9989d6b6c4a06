using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// A rule that matches an event payload with an NCalc expression and forwards
/// the event to a target (sync / event manager / report / sync script), with optional overrides.
/// Owned by exactly one WebHook OR one SyncVersion.
/// </summary>
public class RoutingRule : NamedItem
{
    /// <summary>Which kind of source this rule belongs to (WebHook or SyncVersion).</summary>
    [Comment("Which kind of source this rule belongs to (WebHook or SyncVersion)")]
    public RoutingRuleOwnerType OwnerType { get; set; }
    /// <summary>Owning WebHook when OwnerType = WebHook; otherwise null.</summary>
    [Comment("Owning WebHook when OwnerType = WebHook; otherwise null")]
    public int? WebHookId { get; set; }
    /// <summary>Navigation property to the owning WebHook.</summary>
    public virtual WebHook WebHook { get; set; }
    /// <summary>Owning SyncVersion when OwnerType = SyncVersion; otherwise null.</summary>
    [Comment("Owning SyncVersion when OwnerType = SyncVersion; otherwise null")]
    public int? SyncVersionId { get; set; }
    /// <summary>Navigation property to the owning SyncVersion.</summary>
    public virtual SyncVersion SyncVersion { get; set; }
    /// <summary>Evaluation order within the owning source; rules are evaluated in ascending Rank.</summary>
    [Comment("Evaluation order within the owning source; rules are evaluated in ascending Rank")]
    public int Rank { get; set; }
    /// <summary>
    /// NCalc expression evaluated against the event payload; an empty expression matches every event.
    /// </summary>
    [Comment("NCalc expression evaluated against the event payload; an empty expression matches every event")]
    public string MatchExpression { get; set; } = string.Empty;
    /// <summary>The kind of destination this rule forwards to when it matches.</summary>
    [Comment("The kind of destination this rule forwards to when it matches")]
    public RoutingTargetType TargetType { get; set; }
    /// <summary>Id of the target (Sync id / EventManager id / ReportSchedule id / SyncScript id); null when unresolved.</summary>
    [Comment("Id of the target (Sync id / EventManager id / ReportSchedule id / SyncScript id); null when unresolved")]
    public int? TargetId { get; set; }
    /// <summary>For a SyncScript target, the pinned SyncScriptVersion to run (immutable snapshot); null otherwise.</summary>
    [Comment("For a SyncScript target, the pinned SyncScriptVersion to run (immutable snapshot); null otherwise")]
    public int? TargetSyncScriptVersionId { get; set; }
    /// <summary>Navigation property to the pinned SyncScriptVersion of the target script; null otherwise.</summary>
    public virtual SyncScriptVersion TargetSyncScriptVersion { get; set; }
    /// <summary>If true (default) a match stops further rule evaluation; if false, evaluation falls through to lower-ranked rules.</summary>
    [Comment("If true (default) a match stops further rule evaluation; if false, evaluation falls through to lower-ranked rules")]
    public bool StopOnMatch { get; set; } = true;
    /// <summary>The intended target name captured on import when the target could not be resolved in this environment.</summary>
    [Comment("The intended target name captured on import when the target could not be resolved in this environment")]
    public string TargetName { get; set; }
    /// <summary>True when imported referencing a target absent in this environment; the rule is disabled until resolved.</summary>
    [Comment("True when imported referencing a target absent in this environment; the rule is disabled until resolved")]
    public bool IsUnresolved { get; set; }
}
