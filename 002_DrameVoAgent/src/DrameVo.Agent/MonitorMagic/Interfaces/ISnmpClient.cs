/*
 * Declares the SNMP operations the agent relies on: GET and WALK against a device, resolving OIDs
 * to MIB definitions, and looking up IANA enterprise information. Each overload without a port is
 * a default interface member that forwards to its port-taking version with 161, the standard SNMP
 * agent port. An implementer therefore only has to supply the port-taking forms.
 */
using DrameVo.Agent.MonitorMagic.Models;
using DrameVo.Agent.MonitorMagic.Models.Snmp;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace DrameVo.Agent.MonitorMagic.Interfaces;

/// <summary>
/// Interface for a client that can perform SNMP operations.
/// </summary>
public interface ISnmpClient
{
    int MibEntitiesByOidCount { get; }

    int IanaEnterpriseNumberInfoCount { get; }

    Task InitializeAsync(CancellationToken cancellationToken);

    /// <summary>
    /// Returns the name of the matching base OID or the name of it's closest ancestor that's in the mib files.
    /// </summary>
    Task<KeyValuePair<string, OidDefinition>?> GetClosestKnownMibEntityAsync(string oid, CancellationToken cancellationToken);

    IanaEnterpriseNumberInfo? GetIanaEnterpriseInfo(long requestedIanaEnterpriseNumber);

    /// <summary>
    /// sysOid is the device's sysObjectID value as text; SnmpTools passes the Value of its GET on
    /// 1.3.6.1.2.1.1.2.0 here through the port-less overload.
    /// </summary>
    Task<IanaEnterpriseNumberInfo?> GetIanaEnterpriseInfoAsync(IPAddress ipAddress, SnmpCredentials credentials, string sysOid, int portNumber, CancellationToken cancellationToken);

    /// <summary>
    /// A default interface member like this one can only be called through an ISnmpClient-typed
    /// reference. A variable of the implementing class's own type does not see it unless that class
    /// declares the method itself.
    /// </summary>
    Task<OidDefinitionAndValue> GetAsync(IPAddress ipAddress, SnmpCredentials credentials, string oid, CancellationToken cancellationToken)
    {
        return GetAsync(ipAddress, credentials, oid, 161, cancellationToken);
    }

    Task<OidDefinitionAndValue> GetAsync(IPAddress ipAddress, SnmpCredentials credentials, string oid, int portNumber, CancellationToken cancellationToken);

    Task<IanaEnterpriseNumberInfo?> GetIanaEnterpriseInfoAsync(IPAddress ipAddress, SnmpCredentials credentials, string sysOid, CancellationToken cancellationToken)
    {
        return GetIanaEnterpriseInfoAsync(ipAddress, credentials, sysOid, 161, cancellationToken);
    }

    Task<IReadOnlyDictionary<string, OidDefinitionAndValue>> WalkAsync(IPAddress ipAddress, SnmpCredentials credentials, string oid, CancellationToken cancellationToken)
    {
        return WalkAsync(ipAddress, credentials, oid, 161, cancellationToken);
    }

    Task<IReadOnlyDictionary<string, OidDefinitionAndValue>> WalkAsync(IPAddress ipAddress, SnmpCredentials credentials, string oid, int portNumber, CancellationToken cancellationToken);

    Task<OidDefinition> GetOidDefinitionAsync(string oid, CancellationToken cancellationToken);
}
