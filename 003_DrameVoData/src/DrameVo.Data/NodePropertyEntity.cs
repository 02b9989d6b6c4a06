/*
 * Stores one node property in the database with its value as a string, alongside a type field,
 * unit and inheritance settings; NodeId is the foreign key behind the Node navigation.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DrameVo.Data;

public class NodePropertyEntity : NamedGuidIdentifiedEntity
{
    [ForeignKey("Node")]
    public required Guid NodeId { get; set; }

    public required NodePropertyInheritanceType Inheritance { get; set; }

    public required string InheritanceChildType { get; set; }

    public required NodePropertyType Type { get; set; }

    public required string Value { get; set; }

    public required string Unit { get; set; }

    public virtual NodeEntity Node { get; set; }
}
