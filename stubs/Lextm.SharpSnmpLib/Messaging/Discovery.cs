// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// SNMPv3 engine discovery (RFC 3414 section 4): an empty, unauthenticated, reportable request that a v3 agent
// answers with a Report carrying its engine id, boots and time.
using System.Net;

namespace Lextm.SharpSnmpLib.Messaging;

public sealed class Discovery
{
    private readonly MessageCore _request;

    internal Discovery(int messageId, int requestId, SnmpType type)
    {
        _request = new MessageCore
        {
            Version = VersionCode.V3,
            MessageId = messageId,
            Community = new OctetString([]),
            Pdu = new SnmpPdu(type, requestId, 0, 0, []),
            Reportable = true,
        };
    }

    /// <summary>Sends the discovery and waits, with no time limit but the token's, for the agent's report.</summary>
    public async Task<ReportMessage> GetResponseAsync(IPEndPoint receiver, CancellationToken cancellationToken)
    {
        var reply = await Transport.ExchangeAsync(_request, receiver, cancellationToken).ConfigureAwait(false);
        return reply.Pdu.TypeCode == SnmpType.ReportPdu
            ? new ReportMessage(reply)
            : throw new SnmpException($"The agent answered the discovery with {reply.Pdu.TypeCode}, not a report.");
    }
}
