namespace DrameVo.Agent.MonitorMagic.Models;

/// <summary>
/// A request for the value of one OID of an SNMP device.
/// </summary>
public class SnmpGetRequest : MonitorMagicRequest
{
    public required string IpAddress { get; init; }

    public required string Oid { get; init; }

    public required string SnmpCommunity { get; init; }

    public int PortNumber { get; init; } = 161;
}
