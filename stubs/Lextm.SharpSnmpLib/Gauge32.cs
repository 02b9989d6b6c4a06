// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// Gauge32 (also Unsigned32): an unsigned 32-bit value that may go up and down.
namespace Lextm.SharpSnmpLib;

public sealed class Gauge32 : ISnmpData
{
    private readonly uint _value;

    public Gauge32(uint value)
    {
        _value = value;
    }

    public SnmpType TypeCode => SnmpType.Gauge32;

    public byte[] ToBytes() => Ber.Encode((byte)TypeCode, Ber.UnsignedContent(_value));

    public override string ToString() => _value.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
