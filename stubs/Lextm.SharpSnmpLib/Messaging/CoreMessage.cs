// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// The base of each public message class: gives the wire code the encoded form behind it.
namespace Lextm.SharpSnmpLib.Messaging;

public abstract class CoreMessage : ISnmpMessage
{
    private protected CoreMessage(MessageCore core)
    {
        Core = core;
    }

    internal MessageCore Core { get; }

    public VersionCode Version => Core.Version;

    public SnmpPdu Pdu() => Core.Pdu;

    public byte[] ToBytes() => Core.Encode();
}
