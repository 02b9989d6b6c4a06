/*
 * Describes a node type: the parent types it may sit under, its icon CSS class and its plurality.
 * It also lists the properties needed before discovery, its metrics keyed by name and a discovery
 * periodicity that may be null. The debugger shows its Description.
 */
using System.Diagnostics;

namespace DrameVo.Data;

[DebuggerDisplay("{Description}")]
public class NodeTypeMetadata
{
    public required string Description { get; set; }

    public required IReadOnlyCollection<string> ParentNodeTypes { get; set; }

    public required string IconCssClass { get; set; }

    public required NodePlurality Plurality { get; set; }

    /// <summary>
    ///     The list of properties required to be present to allow discovery
    /// </summary>
    public required IReadOnlyCollection<string> RequiredDiscoveryProperties { get; set; }

    public required IReadOnlyDictionary<string, NodeMetricBase> Metrics { get; set; }

    public required TimeSpan? DiscoveryPeriodicity { get; set; }
}
