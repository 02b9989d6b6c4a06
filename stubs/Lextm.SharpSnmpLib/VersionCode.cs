// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// The SNMP protocol version; the value is the number sent in a message's version field.
namespace Lextm.SharpSnmpLib;

public enum VersionCode
{
    V1 = 0,
    V2 = 1,
    V3 = 3,
}
