using DrameVo.Agent.MonitorMagic.Interfaces;

namespace NodeTypes;

/// <summary>
/// The root node type: the agent's own node, one per connection, parent of the discovered node types.
/// </summary>
public class Agent
{
    public static NodeTypeMetadata Metadata { get; } = new()
    {
        Description = "Agent",
        ParentNodeTypes = [],
        IconCssClass = "fa-server",
        Plurality = NodePlurality.One,
        RequiredDiscoveryProperties = [],
        Metrics = NodeMetricBase.None,
        DiscoveryPeriodicity = null
    };

    public static Task RunAsync(INodeContext context, CancellationToken cancellationToken) => Task.CompletedTask;
}
