using DrameVo.Data.Attributes;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// Base class for entities with integer identifiers and automatic audit timestamps.
/// </summary>
public class IdentifiedItem
{
    /// <summary>
    /// There is no Key attribute here. Entity Framework treats a property named Id as the primary
    /// key by convention.
    /// </summary>
    [Comment("Primary key identifier for the entity")]
    public int Id { get; set; } // Same as Primary Key
    [Comment("UTC timestamp when the record was initially created")]
    [DisableAuditing] public DateTime CreatedDateTimeUtc { get; set; }
    [Comment("UTC timestamp when the record was last modified, null if never modified")]
    [DisableAuditing] public DateTime? LastModifiedDateTimeUtc { get; set; }
}
