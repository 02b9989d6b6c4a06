/*
 * Walks an SNMP subtree on one device and collects every variable under the given root into an
 * immutable map keyed by OID string. It repeats bulk requests, each starting after the last OID
 * returned. It first makes sure the MIB and enterprise data are loaded, then reuses the
 * per-endpoint discovery report that the request builder needs. Each value is paired with the MIB
 * entity found for its OID or its parent, with "Unknown" when none matches. A failed discovery, a
 * non-zero error status, an SNMP error, a cancellation or a timeout returns null rather than
 * partial results.
 */
using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpLib.Messaging;
using DrameVo.Agent.MonitorMagic.Models;
using System.Collections.Immutable;
using System.Net;

namespace DrameVo.Agent.MonitorMagic.Services;

internal partial class SnmpClient
{
    public async Task<IReadOnlyDictionary<string, OidDefinitionAndValue>?> WalkAsync(IPAddress ipAddress, SnmpCredentials credentials, string oid,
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

        var rootId = new ObjectIdentifier(oid);
        // The trailing dot keeps siblings out: with root ".1.3.1", a returned ".1.3.10.5" does not
        // start with ".1.3.1." and ends the walk.
        var prefix = rootId.ToString() + ".";
        var results = ImmutableDictionary.CreateBuilder<string, OidDefinitionAndValue>();
        var nextId = rootId;
        try
        {
            while (true)
            {
                var queryMessage = GetBulkRequest(nextId, credentials, report);
                // Each round trip gets its own one-second deadline linked to the caller's token,
                // and the source is disposed at the end of every loop pass.
                using var linkedCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
                linkedCts.CancelAfter(portTimeout);
                var reply = await queryMessage
                    .GetResponseAsync(new IPEndPoint(ipAddress, portNumber), linkedCts.Token)
                    .ConfigureAwait(false);
                if (reply.Pdu().ErrorStatus.ToInt32() != 0)
                {
                    return null;
                }

                var variables = reply.Pdu().Variables;
                if (variables.Count == 0)
                {
                    return results.ToImmutable();
                }

                foreach (var v in variables)
                {
                    // Leaving the subtree or reaching the end of the MIB view ends the walk with
                    // what was gathered so far, and any later variables in the same batch are
                    // dropped.
                    if (v.Data.TypeCode == SnmpType.EndOfMibView ||
                        !v.Id.ToString().StartsWith(prefix, StringComparison.Ordinal))
                    {
                        return results.ToImmutable();
                    }

                    results[v.Id.ToString()] = GetOidAndValue(v);
                }

                // The next bulk request starts from the last OID in this batch, because a bulk
                // reply returns the variables that follow the requested one.
                nextId = variables[variables.Count - 1].Id;
            }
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
        // Tries the exact OID, then the OID without its last arc: ".1.2.3.0" falls back to
        // ".1.2.3". Sanitize guarantees a dot, so LastIndexOf never returns -1.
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
