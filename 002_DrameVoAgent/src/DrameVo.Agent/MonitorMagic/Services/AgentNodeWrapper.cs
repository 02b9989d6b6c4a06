/*
 * Holds what is needed to run a node type through reflection: its context, run method, type name
 * and metadata property.
 */
using DrameVo.Agent.MonitorMagic.Interfaces;
using System.Diagnostics;
using System.Reflection;

namespace DrameVo.Agent.MonitorMagic.Services;

[DebuggerDisplay("{TypeName}")]
internal class AgentNodeWrapper
{
    public required INodeContext Context { get; init; }

    public required MethodInfo RunMethodInfo { get; init; }

    public required string TypeName { get; init; }

    public required PropertyInfo MetaDataProperty { get; init; }
}
