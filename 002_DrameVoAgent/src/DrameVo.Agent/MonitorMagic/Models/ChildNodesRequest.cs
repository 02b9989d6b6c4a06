namespace DrameVo.Agent.MonitorMagic.Models;

/// <summary>
/// A request for the child nodes (or the properties) of a node.
/// </summary>
public class ChildNodesRequest : NodeRequest
{
}
