using DrameVo.Data;
using System;
using System.Diagnostics;

namespace DrameVo.Agent.MonitorMagic.Models;

/// <summary>
/// Pairs a node's .NET type with its metadata. The debugger shows only the type's short name.
/// </summary>
[DebuggerDisplay("{Type.Name}: {Metadata}")]
public class TypeAndMetadata
{
    /// <summary>
    /// The .NET class <see cref="Type"/> of the <see cref="Node"/>.
    /// </summary>
    public required Type Type { get; set; }

    /// <summary>
    /// The <see cref="NodeTypeMetadata">metadata</see> of the <see cref="Node"/>.
    /// </summary>
    public required NodeTypeMetadata Metadata { get; set; }
}
