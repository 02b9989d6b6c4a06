using System.Diagnostics;

namespace DrameVo.Agent.MonitorMagic.Models.Snmp;

/// <summary>
/// Contains information about a device's <c>SysoidInfo</c>.
/// </summary>
[DebuggerDisplay("{IanaEnterpriseNumberInfo}:{OidInfo}")]
public class SysoidInfo
{
    /// <summary>
    /// Contains information about the organization associated with the SYSOID long value.
    /// </summary>
    public required IanaEnterpriseNumberInfo IanaEnterpriseNumberInfo { get; init; }
    /// <summary>
    /// Contains information about the far end SYSOID result value.
    /// </summary>
    public required OidDefinitionAndValue OidInfo { get; init; }
}
