using System.ComponentModel;

namespace DrameVo.Data.Enums;

/// <summary>
/// The version of a remote system, as shown in a connection status.
/// </summary>
public enum ConnectionStatusVersion
{
    [Description("Unknown")]
    Unknown
}
