/*
 * Defines one audit entry per action on an object. It records the object's id and type name, the
 * action, JSON snapshots from before and after, the changed column names as a comma-separated
 * string, the acting user's email and an optional tenant. HasChanges reports whether the two
 * snapshots differ.
 */
using System.Diagnostics.CodeAnalysis;
using DrameVo.Data.Attributes;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// The audit log model.
/// </summary>
[DisableAuditing]
public class AuditLog : IdentifiedItem
{
    [SuppressMessage("Performance", "CA1819:Properties should not return arrays", Justification = "Ignored")]
    [Comment("Primary key identifier of the audited object")]
    public int ObjectId { get; set; }

    [Comment("Full type name of the audited object class")]
    public string ObjectType { get; set; } = string.Empty;

    [Comment("Type of operation performed (Create, Read, Update, Delete)")]
    public string Action { get; set; } = string.Empty;

    [Comment("JSON representation of the object state before the change")]
    public string BeforeStateJson { get; set; } = string.Empty;

    [Comment("JSON representation of the object state after the change")]
    public string AfterStateJson { get; set; } = string.Empty;

    [Comment("Comma-separated list of property/column names that were modified")]
    public string AffectedColumns { get; set; } = string.Empty;

    [Comment("Email address of the user who performed the audited action")]
    public string UserEmailAddress { get; set; } = string.Empty;

    [Comment("Foreign key reference to the tenant context for this audit entry")]
    public int? TenantId { get; set; }

    public virtual Tenant Tenant { get; set; } = default!;

    /// <summary>
    /// This is an ordinal text comparison of the two JSON strings. A change in property order or
    /// whitespace alone counts as a change, and two empty snapshots count as none.
    /// </summary>
    public bool HasChanges() => BeforeStateJson != AfterStateJson;
}
