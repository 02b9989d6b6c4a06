// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// The agent's Response to a request.
namespace Lextm.SharpSnmpLib.Messaging;

public sealed class ResponseMessage : ICoreMessage
{
    internal ResponseMessage(MessageCore core)
    {
        Core = core;
    }

    public VersionCode Version => Core.Version;

    MessageCore ICoreMessage.Core => Core;

    private MessageCore Core { get; }

    public SnmpPdu Pdu() => Core.Pdu;

    public byte[] ToBytes() => Core.Encode();
}
