// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// A variable binding: an OID and its value (NULL in a request).
namespace Lextm.SharpSnmpLib;

/// <summary>
/// Pairs an OID with a value, encoded as one BER sequence; decoding needs exactly two parts, an OID
/// first, and picks the value's class by its tag, throwing SnmpException otherwise.
/// </summary>
public sealed class Variable
{
    public Variable(ObjectIdentifier id)
        : this(id, new Null())
    {
    }

    public Variable(ObjectIdentifier id, ISnmpData data)
    {
        Id = id;
        Data = data;
    }

    public ObjectIdentifier Id { get; }

    public ISnmpData Data { get; }

    internal byte[] ToBytes() => Ber.Sequence(Id.ToBytes(), Data.ToBytes());

    internal static Variable Decode(BerElement element)
    {
        var parts = Ber.Children(element);
        if (parts.Count != 2 || parts[0].Tag != (byte)SnmpType.ObjectIdentifier)
        {
            throw new SnmpException("Invalid variable binding.");
        }

        return new Variable(ObjectIdentifier.Decode(parts[0].Content), DecodeData(parts[1]));
    }

    private static ISnmpData DecodeData(BerElement element)
    {
        var content = element.Content;
        return (SnmpType)element.Tag switch
        {
            SnmpType.Integer32 => new Integer32(checked((int)Ber.ToSigned(content))),
            SnmpType.OctetString => new OctetString(element.ToArray()),
            SnmpType.Null => new Null(),
            SnmpType.ObjectIdentifier => ObjectIdentifier.Decode(content),
            SnmpType.IPAddress => new IP(element.ToArray()),
            SnmpType.Counter32 => new Counter32(checked((uint)Ber.ToUnsigned(content))),
            SnmpType.Gauge32 => new Gauge32(checked((uint)Ber.ToUnsigned(content))),
            SnmpType.TimeTicks => new TimeTicks(checked((uint)Ber.ToUnsigned(content))),
            SnmpType.Counter64 => new Counter64(Ber.ToUnsigned(content)),
            SnmpType.NoSuchObject => new NoSuchObject(),
            SnmpType.NoSuchInstance => new NoSuchInstance(),
            SnmpType.EndOfMibView => new EndOfMibView(),
            _ => throw new SnmpException($"Unsupported SNMP data type 0x{element.Tag:X2}."),
        };
    }
}
