/*
 * Stores one node of a tree in the database. ParentId is the foreign key for Parent. Children,
 * discovery records and properties are reached through navigation collections. Identifier and Type
 * are required and length-limited for their columns.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DrameVo.Data;

public class NodeEntity : NamedGuidIdentifiedEntity
{
    [ForeignKey("Parent")]
    public required Guid ParentId { get; set; }

    [MaxLength(1000)]
    public required string Identifier { get; set; }

    /// <summary>
    ///     Node type
    /// </summary>
    [MaxLength(100)]
    public required string Type { get; set; }

    /// <summary>
    ///     Parent Node, if any (null if root node)
    /// </summary>
    public virtual NodeEntity Parent { get; set; }

    public virtual ICollection<NodeEntity> Children { get; set; }

    public virtual ICollection<NodeDiscoveryEntity> LastNodeDiscoveries { get; set; }

    public virtual ICollection<NodePropertyEntity> Properties { get; set; }
}
