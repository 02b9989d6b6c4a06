// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// The Report a v3 agent answers a discovery with: it carries the agent's engine id, boots and time.
using Lextm.SharpSnmpLib.Security;

namespace Lextm.SharpSnmpLib.Messaging;

public sealed class ReportMessage : CoreMessage
{
    internal ReportMessage(MessageCore core)
        : base(core)
    {
    }


    /// <summary>A v3 request to this engine, its time advanced by the seconds since the report arrived.</summary>
    internal MessageCore CreateRequest(VersionCode version, int messageId, OctetString userName,
        DESPrivacyProvider privacy, SnmpPdu pdu)
    {
        if (version != VersionCode.V3)
        {
            throw new ArgumentException("A request with a user name is a v3 request.", nameof(version));
        }

        return new MessageCore
        {
            Version = version,
            MessageId = messageId,
            Community = userName,
            Pdu = pdu,
            EngineId = Core.EngineId,
            EngineBoots = Core.EngineBoots,
            EngineTime = Core.EngineTime + (int)((Environment.TickCount64 - Core.ReceivedAt) / 1000),
            Reportable = true,
            Privacy = privacy,
        };
    }
}
