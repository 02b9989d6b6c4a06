namespace DrameVo.Agent.MonitorMagic.Models;

/// <summary>
/// The definition of a single OID.
/// </summary>
public class OidDefinition
{
    /// <summary>
    /// All four values must be supplied at construction and cannot change after init.
    /// </summary>
    public required string Name { get; init; }
    public required string ParentName { get; init; }
    public required string ModuleName { get; init; }
    public required string Oid { get; init; }
}
