namespace DrameVo.Agent.MonitorMagic.Models;

/// <summary>
/// A request for the OIDs that follow a base OID on an SNMP device.
/// </summary>
public class SnmpWalkRequest : MonitorMagicRequest
{
    public required string IpAddress { get; init; }

    public required string Oid { get; init; }

    public required string SnmpCommunity { get; init; }

    public int PortNumber { get; init; } = 161;
}
