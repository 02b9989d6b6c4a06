// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// Counter32: an unsigned 32-bit counter that wraps.
namespace Lextm.SharpSnmpLib;

public sealed class Counter32 : ISnmpData
{
    private readonly uint _value;

    public Counter32(uint value)
    {
        _value = value;
    }

    public SnmpType TypeCode => SnmpType.Counter32;

    public byte[] ToBytes() => Ber.Encode((byte)TypeCode, Ber.UnsignedContent(_value));

    public override string ToString() => _value.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
