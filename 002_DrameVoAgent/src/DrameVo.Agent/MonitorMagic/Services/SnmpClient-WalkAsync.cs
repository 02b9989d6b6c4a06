using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpLib.Messaging;
using DrameVo.Agent.MonitorMagic.Models;
using System.Collections.Immutable;
using System.Net;
using ReturnType = System.Collections.Generic.IReadOnlyDictionary<string, DrameVo.Agent.MonitorMagic.Models.OidDefinitionAndValue>;

namespace DrameVo.Agent.MonitorMagic.Services;

internal partial class SnmpClient
{
    public async Task<ReturnType?> WalkAsync(IPAddress ipAddress, SnmpCredentials credentials, string oid,
        int portNumber, CancellationToken cancellationToken)
    {
        await InitializeAsync(cancellationToken).ConfigureAwait(false);
        var portTimeout = TimeSpan.FromSeconds(1);
        var report = await GetDiscoveryReportAsync(SnmpType.GetBulkRequestPdu, ipAddress, portNumber, cancellationToken)
            .ConfigureAwait(false);
        if (report == null)
        {
            return null;
        }

        var queryMessage = GetBulkRequest(new ObjectIdentifier(oid), credentials, report);
        using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
        linkedCts.CancelAfter(portTimeout);
        try
        {
            var reply = await queryMessage
                .GetResponseAsync(new IPEndPoint(ipAddress, portNumber), linkedCts.Token)
                .ConfigureAwait(false);
            if (reply.Pdu().ErrorStatus.ToInt32() != 0)
            {
                return null;
            }

            return reply.Pdu().Variables.ToImmutableDictionary(v => v.Id.ToString(), v => GetOidAndValue(v));
        }
        catch (SnmpException)
        {
            return null;
        }
        catch (OperationCanceledException)
        {
            return null;
        }
    }

    private OidDefinitionAndValue GetOidAndValue(Variable v)
    {
        var oid = Sanitize(v.Id.ToString());
        _ = MibEntitiesByOid.TryGetValue(oid, out var mibEntity) || MibEntitiesByOid.TryGetValue(oid[..oid.LastIndexOf('.')], out mibEntity);
        return new OidDefinitionAndValue()
        {
            Oid = v.Id.ToString(),
            ModuleName = mibEntity?.ModuleName ?? "Unknown",
            Name = mibEntity?.Name ?? "Unknown",
            ParentName = mibEntity?.Parent ?? "Unknown",
            Value = v.Data.ToString()
        };
    }
}
