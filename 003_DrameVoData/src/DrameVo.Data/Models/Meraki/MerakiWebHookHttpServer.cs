using Meraki.Api.Data;

namespace DrameVo.Data.Models.Meraki;

/// <summary>
/// Represents a webhook HTTP server configuration in the Meraki SuperUser Console.
/// </summary>
public class MerakiWebHookHttpServer : WebhookHttpServer
{
}
