// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// OBJECT IDENTIFIER: written and shown as dotted numbers without a leading dot ("1.3.6.1.2.1.1.1.0").
using System.Globalization;

namespace Lextm.SharpSnmpLib;

public sealed class ObjectIdentifier : ISnmpData
{
    private readonly uint[] _numbers;

    public ObjectIdentifier(string text)
        : this(Parse(text))
    {
    }

    public ObjectIdentifier(uint[] numbers)
    {
        if (numbers.Length < 2 || numbers[0] > 2 || (numbers[0] < 2 && numbers[1] > 39))
        {
            throw new ArgumentException("An OID has at least two arcs, the first 0, 1 or 2.", nameof(numbers));
        }

        _numbers = numbers;
    }

    public SnmpType TypeCode => SnmpType.ObjectIdentifier;

    public byte[] ToBytes()
    {
        var content = new List<byte>();
        AppendArc(content, (_numbers[0] * 40UL) + _numbers[1]);
        foreach (var number in _numbers.Skip(2))
        {
            AppendArc(content, number);
        }

        return Ber.Encode((byte)TypeCode, content.ToArray());
    }

    public override string ToString() => string.Join('.', _numbers);

    internal static ObjectIdentifier Decode(ReadOnlySpan<byte> content)
    {
        var arcs = new List<ulong>();
        ulong arc = 0;
        foreach (var b in content)
        {
            arc = (arc << 7) | (uint)(b & 0x7F);
            if ((b & 0x80) == 0)
            {
                arcs.Add(arc);
                arc = 0;
            }
        }

        if (arcs.Count == 0 || (content[^1] & 0x80) != 0)
        {
            throw new SnmpException("Invalid OBJECT IDENTIFIER encoding.");
        }

        var first = Math.Min(arcs[0] / 40, 2);
        var numbers = new List<uint> { (uint)first, checked((uint)(arcs[0] - (first * 40))) };
        numbers.AddRange(arcs.Skip(1).Select(a => checked((uint)a)));
        return new ObjectIdentifier(numbers.ToArray());
    }

    private static uint[] Parse(string text)
    {
        var parts = text.TrimStart('.').Split('.');
        return parts.Select(p => uint.TryParse(p, NumberStyles.None, CultureInfo.InvariantCulture, out var n)
            ? n
            : throw new ArgumentException($"Invalid OID '{text}'.", nameof(text))).ToArray();
    }

    private static void AppendArc(List<byte> content, ulong arc)
    {
        var start = content.Count;
        content.Add((byte)(arc & 0x7F));
        while ((arc >>= 7) != 0)
        {
            content.Insert(start, (byte)(0x80 | (arc & 0x7F)));
        }
    }
}
