// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// Basic Encoding Rules (X.690) as SNMP uses them: definite lengths, primitive integers, OIDs and strings.
namespace Lextm.SharpSnmpLib;

/// <summary>One tag-length-value element found in a buffer; the content starts at <see cref="Offset"/>.</summary>
internal readonly record struct BerElement(byte Tag, byte[] Buffer, int Offset, int Length)
{
    public int End => Offset + Length;

    public ReadOnlySpan<byte> Content => Buffer.AsSpan(Offset, Length);

    public byte[] ToArray() => Content.ToArray();
}

internal static class Ber
{
    public static BerElement Read(byte[] buffer, ref int position, int limit)
    {
        if (position + 2 > limit)
        {
            throw new SnmpException("Truncated BER element.");
        }

        var tag = buffer[position++];
        int length = buffer[position++];
        if (length > 0x7F)
        {
            var count = length & 0x7F;
            if (count is 0 or > 4 || position + count > limit)
            {
                throw new SnmpException("Unsupported BER length.");
            }

            length = 0;
            for (var i = 0; i < count; i++)
            {
                length = (length << 8) | buffer[position++];
            }
        }

        if (length < 0 || position + length > limit)
        {
            throw new SnmpException("BER length exceeds the data.");
        }

        var element = new BerElement(tag, buffer, position, length);
        position += length;
        return element;
    }

    public static BerElement Read(byte[] buffer, ref int position, int limit, byte expectedTag)
    {
        var element = Read(buffer, ref position, limit);
        if (element.Tag != expectedTag)
        {
            throw new SnmpException($"Expected BER tag 0x{expectedTag:X2} but found 0x{element.Tag:X2}.");
        }

        return element;
    }

    /// <summary>Reads the elements inside a constructed element.</summary>
    public static List<BerElement> Children(BerElement parent)
    {
        var children = new List<BerElement>();
        var position = parent.Offset;
        while (position < parent.End)
        {
            children.Add(Read(parent.Buffer, ref position, parent.End));
        }

        return children;
    }

    public static byte[] Encode(byte tag, ReadOnlySpan<byte> content)
    {
        var lengthBytes = EncodeLength(content.Length);
        var result = new byte[1 + lengthBytes.Length + content.Length];
        result[0] = tag;
        lengthBytes.CopyTo(result, 1);
        content.CopyTo(result.AsSpan(1 + lengthBytes.Length));
        return result;
    }

    public static byte[] Constructed(byte tag, params byte[][] parts)
    {
        return Encode(tag, parts.SelectMany(p => p).ToArray());
    }

    public static byte[] Sequence(params byte[][] parts) => Constructed((byte)SnmpType.Sequence, parts);

    public static byte[] Integer(long value) => Encode((byte)SnmpType.Integer32, SignedContent(value));

    public static byte[] OctetString(ReadOnlySpan<byte> value) => Encode((byte)SnmpType.OctetString, value);

    private static byte[] EncodeLength(int length)
    {
        if (length < 0x80)
        {
            return [(byte)length];
        }

        var bytes = BitConverter.GetBytes(length).Reverse().SkipWhile(b => b == 0).ToArray();
        return [(byte)(0x80 | bytes.Length), .. bytes];
    }

    /// <summary>Two's complement in the fewest bytes.</summary>
    public static byte[] SignedContent(long value)
    {
        var bytes = new List<byte>();
        do
        {
            bytes.Insert(0, (byte)value);
            value >>= 8;
        }
        while (!((value == 0 && (bytes[0] & 0x80) == 0) || (value == -1 && (bytes[0] & 0x80) != 0)));

        return [.. bytes];
    }

    /// <summary>An unsigned number in the fewest bytes, with a leading zero when the top bit is set.</summary>
    public static byte[] UnsignedContent(ulong value)
    {
        var bytes = new List<byte>();
        do
        {
            bytes.Insert(0, (byte)value);
            value >>= 8;
        }
        while (value != 0);

        if ((bytes[0] & 0x80) != 0)
        {
            bytes.Insert(0, 0);
        }

        return [.. bytes];
    }

    public static long ToSigned(ReadOnlySpan<byte> content)
    {
        if (content.Length is 0 or > 8)
        {
            throw new SnmpException("Invalid integer length.");
        }

        long value = (sbyte)content[0];
        for (var i = 1; i < content.Length; i++)
        {
            value = (value << 8) | content[i];
        }

        return value;
    }

    public static ulong ToUnsigned(ReadOnlySpan<byte> content)
    {
        if (content.Length == 0 || content.Length > 9 || (content.Length == 9 && content[0] != 0))
        {
            throw new SnmpException("Invalid unsigned integer length.");
        }

        ulong value = 0;
        foreach (var b in content)
        {
            value = (value << 8) | b;
        }

        return value;
    }
}
