// Stand-in for the Meraki.Api package (not served by NuGet): only what DrameVo.Data uses.
// DrameVo.Data's MerakiWebHookHttpServer derives from this class and uses none of its members.
namespace Meraki.Api.Data;

/// <summary>
/// A Meraki webhook HTTP server (the base of DrameVo.Data's MerakiWebHookHttpServer).
/// </summary>
public class WebhookHttpServer
{
}
