/*
 * Records the latest discovery run for one child node type under a parent node, with its time,
 * result and details; ParentNodeId is the foreign key behind the Node navigation.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DrameVo.Data;

public class NodeDiscoveryEntity : GuidIdentifiedItem
{
    [ForeignKey("Node")]
    public required Guid ParentNodeId { get; set; }

    public required string ChildNodeType { get; set; }

    public required DateTime LastDiscoveryUtc { get; set; }

    public required NodeDiscoveryResult LastDiscoveryResult { get; set; }

    public required string LastDiscoveryDetails { get; set; }

    public virtual NodeEntity Node { get; set; }
}
