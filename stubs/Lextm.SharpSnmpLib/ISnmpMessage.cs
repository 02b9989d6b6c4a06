// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// An SNMP message of any version; Pdu() gives the PDU it carries.
namespace Lextm.SharpSnmpLib;

public interface ISnmpMessage
{
    VersionCode Version { get; }

    SnmpPdu Pdu();

    /// <summary>The message as sent on the wire.</summary>
    byte[] ToBytes();
}
