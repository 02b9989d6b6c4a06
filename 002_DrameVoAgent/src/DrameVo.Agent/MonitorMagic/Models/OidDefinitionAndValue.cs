namespace DrameVo.Agent.MonitorMagic.Models;

/// <summary>
/// An single OID and its associated instance value.
/// </summary>
public class OidDefinitionAndValue : OidDefinition
{
    /// <summary>
    /// The instance value of the OID.
    /// </summary>
    public required string Value { get; init; }

    /// <summary>
    /// Implicitly converts this instance to a string of format "Name=Value"."
    /// </summary>
    public override string ToString()
    {
        // For example, Name "sysName" and Value "router1" give "sysName=router1".
        return $"{Name}={Value}";
    }
}
