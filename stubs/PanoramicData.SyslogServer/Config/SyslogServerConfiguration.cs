// Stand-in for the PanoramicData.SyslogServer package (not served by NuGet): only what DrameVo.Agent uses.
// DrameVo.Agent's AgentConfiguration.Syslog has this type; no code reads its members, so it has none.
namespace PanoramicData.SyslogServer.Config;

/// <summary>
/// The configuration of an agent's syslog receiver.
/// </summary>
public class SyslogServerConfiguration
{
}
