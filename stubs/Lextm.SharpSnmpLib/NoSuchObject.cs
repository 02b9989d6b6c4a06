// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// The exceptions an SNMPv2 agent returns in place of a value: noSuchObject, noSuchInstance and endOfMibView.
namespace Lextm.SharpSnmpLib;

public sealed class NoSuchObject : ISnmpData
{
    public SnmpType TypeCode => SnmpType.NoSuchObject;

    public byte[] ToBytes() => [(byte)TypeCode, 0];

    public override string ToString() => "NoSuchObject";
}

public sealed class NoSuchInstance : ISnmpData
{
    public SnmpType TypeCode => SnmpType.NoSuchInstance;

    public byte[] ToBytes() => [(byte)TypeCode, 0];

    public override string ToString() => "NoSuchInstance";
}

public sealed class EndOfMibView : ISnmpData
{
    public SnmpType TypeCode => SnmpType.EndOfMibView;

    public byte[] ToBytes() => [(byte)TypeCode, 0];

    public override string ToString() => "EndOfMibView";
}
