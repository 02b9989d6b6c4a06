/*
 * Extends IdentifiedItem with a required name that defaults to empty and an optional description;
 * under Entity Framework Core the Comment attributes become database column comments.
 */
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;

namespace DrameVo.Data;

public class NamedItem : IdentifiedItem
{
    [Comment("Human-readable name for the entity")]
    [Required]
    public string Name { get; set; } = string.Empty;

    [Comment("Optional detailed description providing additional context")]
    public string? Description { get; set; }
}
