namespace DrameVo.Agent.MonitorMagic.Models;

/// <summary>
/// A request about one node.
/// </summary>
public class NodeRequest : MonitorMagicRequest
{
    public required Guid NodeId { get; init; }
}
