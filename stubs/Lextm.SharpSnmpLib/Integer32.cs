// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// INTEGER: a signed 32-bit number (also the error status of a PDU).
namespace Lextm.SharpSnmpLib;

public sealed class Integer32 : ISnmpData
{
    private readonly int _value;

    public Integer32(int value)
    {
        _value = value;
    }

    public SnmpType TypeCode => SnmpType.Integer32;

    public int ToInt32() => _value;

    public byte[] ToBytes() => Ber.Integer(_value);

    public override string ToString() => _value.ToString(System.Globalization.CultureInfo.InvariantCulture);
}
