using DrameVo.Agent.MonitorMagic.Models;

namespace DrameVo.Agent.MonitorMagic;

/// <summary>
/// Both members are required, so an instance cannot be created without the assembly and its lookup
/// of node types.
/// </summary>
public class NodeTypeAssemblyAndMetadata
{
    /// <summary>
    /// The Assembly containing the node types.
    /// </summary>
    public required System.Reflection.Assembly Assembly { get; set; }

    /// <summary>
    /// The Node Types contained in the Assembly.
    /// Where the Key is the fully-qualified type name, e.g DrameVo.MonitorMagic.NodeTypes.Common.Availability.Ping 
    /// </summary>
    public required IReadOnlyDictionary<string, TypeAndMetadata> NodeTypes { get; set; }
}
