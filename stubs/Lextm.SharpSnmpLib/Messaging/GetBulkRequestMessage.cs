// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// A GetBulkRequest (RFC 3416): the next max-repetitions OIDs after each variable; v2c with a community or v3 with a user.
using Lextm.SharpSnmpLib.Security;

namespace Lextm.SharpSnmpLib.Messaging;

/// <summary>
/// Its v3 constructor takes only DESPrivacyProvider; the library's accepts any IPrivacyProvider.
/// </summary>
public sealed class GetBulkRequestMessage : CoreMessage
{
    /// <summary>A community request; <paramref name="requestId"/> identifies the reply.</summary>
    public GetBulkRequestMessage(int requestId, VersionCode version, OctetString community, int nonRepeaters,
        int maxRepetitions, IList<Variable> variables)
        : base(new MessageCore
        {
            Version = version,
            Community = community,
            Pdu = new SnmpPdu(SnmpType.GetBulkRequestPdu, requestId, nonRepeaters, maxRepetitions, variables),
        })
    {
    }

    /// <summary>A v3 request to the engine that answered <paramref name="report"/>.</summary>
    public GetBulkRequestMessage(VersionCode version, int messageId, int requestId, OctetString userName,
        int nonRepeaters, int maxRepetitions, IList<Variable> variables, DESPrivacyProvider privacy, ReportMessage report)
        : base(report.CreateRequest(version, messageId, userName, privacy,
            new SnmpPdu(SnmpType.GetBulkRequestPdu, requestId, nonRepeaters, maxRepetitions, variables)))
    {
    }
}
