namespace DrameVo.Agent.MonitorMagic.Models;

/// <summary>
/// A request for the node type metadata of a node.
/// </summary>
public class NodeTypeMetadataRequest : NodeRequest
{
}
