using DrameVo.Data;

namespace DrameVo.Agent.MonitorMagic.Models;

/// <summary>
/// A request for the graph data of a node's metrics.
/// </summary>
public class NodeGraphDataRequest : NodeRequest
{
    public DateTimeOffset? StartDateTime { get; init; }

    public DateTimeOffset? EndDateTime { get; init; }

    public TimeResolution? TimeResolution { get; init; }

    /// <summary>
    /// The metric names; ','-separated in the request content.
    /// </summary>
    public string[]? Metrics { get; init; }
}
