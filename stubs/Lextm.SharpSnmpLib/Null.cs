// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// NULL: the value sent with each variable of a request.
namespace Lextm.SharpSnmpLib;

public sealed class Null : ISnmpData
{
    public SnmpType TypeCode => SnmpType.Null;

    public byte[] ToBytes() => [(byte)TypeCode, 0];

    public override string ToString() => "Null";
}
