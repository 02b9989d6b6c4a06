using System.ComponentModel.DataAnnotations;

namespace DrameVo.Data;

/// <summary>
/// MaxLength caps Name at 1000 and Description at 2000 characters, for both validation and EF Core
/// column size.
/// </summary>
public abstract class NamedGuidIdentifiedEntity : GuidIdentifiedItem
{
    /// <summary>
    ///     Name of the entity
    /// </summary>
    [MaxLength(1000)]
    public required string Name { get; set; }

    /// <summary>
    ///     Description of the entity (optional)
    /// </summary>
    [MaxLength(2000)]
    public string? Description { get; set; }
}
