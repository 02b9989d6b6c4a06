using System.Diagnostics;

namespace DrameVo.Agent.MonitorMagic.Models.Snmp;

/// <summary>
/// An entry in the IANA Private Enterprise Numbers text file.
/// </summary>
[DebuggerDisplay("{Name}")]
public class IanaEnterpriseNumberInfo
{
    /// <summary>
    /// Organization name.
    /// </summary>
    public required string Name { get; set; }
    /// <summary>
    /// Organization POC name.
    /// </summary>
    public required string ContactName { get; set; }
    /// <summary>
    /// Organization POC email.
    /// </summary>
    public required string ContactEmail { get; set; }
}
