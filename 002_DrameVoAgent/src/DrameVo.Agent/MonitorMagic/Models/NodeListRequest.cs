namespace DrameVo.Agent.MonitorMagic.Models;

/// <summary>
/// A request for the nodes, optionally only those of some node types.
/// </summary>
public class NodeListRequest : MonitorMagicRequest
{
    /// <summary>
    /// The full names of the node types; ';'-separated in the request content.
    /// </summary>
    public List<string>? NodeTypes { get; init; }
}
