using System.ComponentModel.DataAnnotations;
using DrameVo.Data.Attributes;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// Base class for entities using GUID identifiers with automatic audit timestamps.
/// </summary>
public class GuidIdentifiedItem
{
    [Comment("Primary key identifier using GUID for distributed systems")]
    [Key] public Guid Id { get; set; }
    /// <summary>
    /// Timestamps carry DisableAuditing, so changes to them stay out of audit records.
    /// LastModifiedDateTimeUtc stays null until the first modification.
    /// </summary>
    [Comment("UTC timestamp when the record was initially created")]
    [DisableAuditing] public DateTime CreatedDateTimeUtc { get; set; }
    [Comment("UTC timestamp when the record was last modified, null if never modified")]
    [DisableAuditing] public DateTime? LastModifiedDateTimeUtc { get; set; }
}
