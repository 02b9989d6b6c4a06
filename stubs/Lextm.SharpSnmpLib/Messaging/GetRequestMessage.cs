// Stand-in for the Lextm.SharpSnmpLib package (not served by NuGet), written from the calls in DrameVo.Agent's SnmpClient.
// A GetRequest: v1/v2c with a community, or v3 with a user, SHA-1 authentication and DES privacy.
using Lextm.SharpSnmpLib.Security;

namespace Lextm.SharpSnmpLib.Messaging;

/// <summary>
/// Its v3 constructor takes only DESPrivacyProvider; the library's takes any IPrivacyProvider.
/// </summary>
public sealed class GetRequestMessage : CoreMessage
{
    /// <summary>A v1 or v2c request; <paramref name="requestId"/> identifies the reply.</summary>
    public GetRequestMessage(int requestId, VersionCode version, OctetString community, IList<Variable> variables)
        : base(new MessageCore
        {
            Version = version,
            Community = community,
            Pdu = new SnmpPdu(SnmpType.GetRequestPdu, requestId, 0, 0, variables),
        })
    {
    }

    /// <summary>A v3 request to the engine that answered <paramref name="report"/>.</summary>
    public GetRequestMessage(VersionCode version, int messageId, int requestId, OctetString userName,
        IList<Variable> variables, DESPrivacyProvider privacy, ReportMessage report)
        : base(report.CreateRequest(version, messageId, userName, privacy,
            new SnmpPdu(SnmpType.GetRequestPdu, requestId, 0, 0, variables)))
    {
    }
}
