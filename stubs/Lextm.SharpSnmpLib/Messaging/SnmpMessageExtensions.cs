// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// Sends a request over UDP and returns the agent's response.
using System.Net;

namespace Lextm.SharpSnmpLib.Messaging;

public static class SnmpMessageExtensions
{
    /// <summary>
    /// Sends <paramref name="request"/> to <paramref name="receiver"/> and waits, until the token is cancelled, for its response.
    /// A v3 agent's report (unknown user, wrong digest, not in time window...) is thrown as an <see cref="SnmpException"/>.
    /// </summary>
    public static async Task<ISnmpMessage> GetResponseAsync(this ISnmpMessage request, IPEndPoint receiver,
        CancellationToken cancellationToken)
    {
        var core = request is CoreMessage message
            ? message.Core
            : throw new ArgumentException("Unsupported message type.", nameof(request));
        var reply = await Transport.ExchangeAsync(core, receiver, cancellationToken).ConfigureAwait(false);
        return reply.Pdu.TypeCode switch
        {
            SnmpType.ResponsePdu => new ResponseMessage(reply),
            SnmpType.ReportPdu => throw new SnmpException(
                $"The agent answered with a report: {string.Join(", ", reply.Pdu.Variables.Select(v => $"{v.Id}={v.Data}"))}."),
            _ => throw new SnmpException($"Unexpected PDU {reply.Pdu.TypeCode} in the reply."),
        };
    }
}
