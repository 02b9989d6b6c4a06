using DrameVo.Agent.MonitorMagic.Interfaces;
using DrameVo.Agent.MonitorMagic.Models;
using DrameVo.Agent.MonitorMagic.Models.Snmp;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace DrameVo.Agent.MonitorMagic.ProvidedServices;

/// <summary>
/// MonitorMagic.ProvidedServices used by scripts to perform SNMP operations.
/// </summary>
public class SnmpTools : ProvidedService
{
    private readonly IPAddress _ipAddress;
    private readonly SnmpCredentials _credentials;
    private readonly ISnmpClient _snmpClient;

    /// <summary>
    /// Bound to one host and one credential set. Every call uses the ISnmpClient overloads without
    /// a port, which default to 161.
    /// </summary>
    public SnmpTools(
        IPAddress ipAddress,
        SnmpCredentials credentials,
        ISnmpClient snmpClient)
    {
        _ipAddress = ipAddress;
        _credentials = credentials;
        _snmpClient = snmpClient;
    }

    /// <summary>
    /// Issues an SNMP WALK for the "1.3.6.1.2.1.1" base OID.
    /// </summary>
    public Task<IReadOnlyDictionary<string, OidDefinitionAndValue>> WalkBaseoidAsync(CancellationToken cancellationToken)
    {
        // The MIB-II system group, holding sysDescr, sysObjectID, sysUpTime, sysName and related
        // objects.
        return _snmpClient.WalkAsync(_ipAddress, _credentials, ".1.3.6.1.2.1.1", cancellationToken);
    }

    /// <summary>
    /// GETs the value of the "1.3.6.1.2.1.1.2.0" <c>SysoidInfo</c> OID.
    /// </summary>
    /// <param name="cancellationToken">The cancellation token to cancel operation.</param>
    /// <returns>Returns the value of the <c>SysoidInfo</c> OID.</returns>
    public Task<OidDefinitionAndValue> GetSysoidAsync(CancellationToken cancellationToken)
    {
        // The instance of sysObjectID; the trailing .0 selects the scalar value.
        return GetAsync(".1.3.6.1.2.1.1.2.0", cancellationToken);
    }

    /// <summary>
    /// GETs the value of the <paramref name="oid"/>.
    /// </summary>
    /// <param name="oid">The oid to GET value of.</param>
    /// <param name="cancellationToken">The cancellation token to cancel operation.</param>
    /// <returns>Returns the value of the oid.</returns>
    public Task<OidDefinitionAndValue> GetAsync(string oid, CancellationToken cancellationToken)
    { 
        return _snmpClient.GetAsync(_ipAddress, _credentials, oid, cancellationToken);
    }

    /// <summary>
    /// GETs the <c>SysoidInfo</c> of the host.
    /// </summary>
    /// <param name="cancellationToken">The <c>CancellationToken</c>.</param>
    /// <returns>Returns the <c>SysoidInfo</c> of the host; null if host could not be found or is not an SNMP device.</returns>
    public async Task<SysoidInfo?> GetSysoidInfoAsync(CancellationToken cancellationToken)
    {
        // Same sysObjectID instance as GetSysoidAsync, written here without the leading dot.
        var sysOidResult = await _snmpClient.GetAsync(_ipAddress, _credentials, "1.3.6.1.2.1.1.2.0", cancellationToken).ConfigureAwait(false);
        // With no sysObjectID result, there is no enterprise lookup.
        if (sysOidResult is null)
        {
            return null;
        }

        // Passes the returned value, an enterprise OID, so the client can resolve the enterprise
        // number it contains.
        var ianaResult = await _snmpClient.GetIanaEnterpriseInfoAsync(_ipAddress, _credentials, sysOidResult.Value, cancellationToken).ConfigureAwait(false);

        return new SysoidInfo()
        {
            OidInfo = sysOidResult,
            IanaEnterpriseNumberInfo = ianaResult,
        };
    }

    /// <summary>
    /// Internal, so it is not visible outside this assembly.
    /// </summary>
    internal Task<KeyValuePair<string, OidDefinition>?> GetClosestKnownMibEntityAsync(string oid, CancellationToken cancellationToken)
    { 
        return _snmpClient.GetClosestKnownMibEntityAsync(oid, cancellationToken);
    }

    internal Task<OidDefinition> GetOidDefinitionAsync(string oid, CancellationToken cancellationToken)
    { 
        return _snmpClient.GetOidDefinitionAsync(oid, cancellationToken);
    }
}
