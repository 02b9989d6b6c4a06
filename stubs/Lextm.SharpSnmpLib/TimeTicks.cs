// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// TimeTicks: hundredths of a second, shown as a time span.
namespace Lextm.SharpSnmpLib;

public sealed class TimeTicks : ISnmpData
{
    private readonly uint _value;

    public TimeTicks(uint value)
    {
        _value = value;
    }

    public SnmpType TypeCode => SnmpType.TimeTicks;

    public byte[] ToBytes() => Ber.Encode((byte)TypeCode, Ber.UnsignedContent(_value));

    public override string ToString() => TimeSpan.FromMilliseconds(_value * 10d).ToString("c", System.Globalization.CultureInfo.InvariantCulture);
}
