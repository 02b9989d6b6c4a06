// Stand-in for the PanoramicData.NetFlowServer package (not served by NuGet): only what DrameVo.Agent uses.
// DrameVo.Agent's AgentConfiguration.NetFlow has this type; no code reads its members, so it has none.
namespace PanoramicData.NetFlowServer.Config;

/// <summary>
/// The configuration of an agent's NetFlow collector.
/// </summary>
public class NetFlowServerConfiguration
{
}
