// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// A PDU: its type, request id, error status and index (non-repeaters and max-repetitions in a GetBulk) and variables.
namespace Lextm.SharpSnmpLib;

public sealed class SnmpPdu
{
    internal SnmpPdu(SnmpType typeCode, int requestId, int errorStatus, int errorIndex, IList<Variable> variables)
    {
        TypeCode = typeCode;
        RequestId = new Integer32(requestId);
        ErrorStatus = new Integer32(errorStatus);
        ErrorIndex = new Integer32(errorIndex);
        Variables = variables;
    }

    public SnmpType TypeCode { get; }

    public Integer32 RequestId { get; }

    public Integer32 ErrorStatus { get; }

    public Integer32 ErrorIndex { get; }

    public IList<Variable> Variables { get; }

    internal byte[] ToBytes()
    {
        return Ber.Constructed(
            (byte)TypeCode,
            RequestId.ToBytes(),
            ErrorStatus.ToBytes(),
            ErrorIndex.ToBytes(),
            Ber.Sequence(Variables.Select(v => v.ToBytes()).ToArray()));
    }

    internal static SnmpPdu Decode(BerElement element)
    {
        var parts = Ber.Children(element);
        if (parts.Count != 4 || parts[3].Tag != (byte)SnmpType.Sequence)
        {
            throw new SnmpException("Invalid PDU.");
        }

        return new SnmpPdu(
            (SnmpType)element.Tag,
            checked((int)Ber.ToSigned(parts[0].Content)),
            checked((int)Ber.ToSigned(parts[1].Content)),
            checked((int)Ber.ToSigned(parts[2].Content)),
            Ber.Children(parts[3]).Select(Variable.Decode).ToList());
    }
}
