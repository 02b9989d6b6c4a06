/*
 * Pairs a node entity with its type metadata and a flag telling whether it is a leaf node.
 */
namespace DrameVo.Data;

public class NodeAndMetadata
{
    public required NodeEntity Node { get; set; }

    public required NodeTypeMetadata Metadata { get; set; }

    public required bool IsLeafNode { get; set; }
}
