namespace DrameVo.Agent.MonitorMagic.Models;

/// <summary>
/// A MonitorMagic request; its content is "Name: Value" lines, one per property.
/// </summary>
public class MonitorMagicRequest
{
    /// <summary>
    /// The kind of request, e.g. NodeTypeList, Node, ChildNodes, NodeList, NodePropertyList, NodeTypeMetadata, NodeGraphData, IanaLookup, SnmpWalk or SnmpGet.
    /// </summary>
    public required string RequestType { get; init; }
}
