// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// Counter64: an unsigned 64-bit counter (SNMPv2c and v3 only).
namespace Lextm.SharpSnmpLib;

public sealed class Counter64 : ISnmpData
{
    private readonly ulong _value;

    public Counter64(ulong value)
    {
        _value = value;
    }

    public SnmpType TypeCode => SnmpType.Counter64;

    public byte[] ToBytes() => Ber.Encode((byte)TypeCode, Ber.UnsignedContent(_value));

    public override string ToString() => _value.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
