// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// OCTET STRING: bytes; shown as text when they are printable, else as hexadecimal.
using System.Text;

namespace Lextm.SharpSnmpLib;

public sealed class OctetString : ISnmpData
{
    private readonly byte[] _raw;

    public OctetString(string text)
        : this(Encoding.UTF8.GetBytes(text))
    {
    }

    public OctetString(byte[] raw)
    {
        _raw = raw;
    }

    public SnmpType TypeCode => SnmpType.OctetString;

    public byte[] GetRaw() => _raw;

    public byte[] ToBytes() => Ber.OctetString(_raw);

    public override string ToString()
    {
        var text = Encoding.UTF8.GetString(_raw);
        return text.All(c => !char.IsControl(c) || c is '\r' or '\n' or '\t') && !text.Contains('\uFFFD', StringComparison.Ordinal)
            ? text
            : Convert.ToHexString(_raw);
    }
}
