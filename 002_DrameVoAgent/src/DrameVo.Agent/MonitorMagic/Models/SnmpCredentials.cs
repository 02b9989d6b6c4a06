namespace DrameVo.Agent.MonitorMagic.Models;

/// <summary>
/// Credentials needed to preform SNMP operations.
/// </summary>
public class SnmpCredentials
{
    /// <summary>
    /// Fixed property name text. The space and casing are part of the value, so keep them exact.
    /// </summary>
    public const string SnmpCredentialsProperty = "SNMP credentials";

    /// <summary>
    /// SNMP v1 or v2 community string.
    /// </summary>
    public string Community { get; set; } = "public";

    /// <summary>
    /// SNMP v3 username.
    /// </summary>
    public string? V3Username { get; set; }

    /// <summary>
    /// SNMP v3 authentication password.
    /// </summary>
    public string? V3AuthPassword { get; set; }

    /// <summary>
    /// SNMP v3 privacy password.
    /// </summary>
    public string? V3PrivPassword { get; set; }
}
