/*
 * String keys for Meraki function parameters. Unlike the other constant classes, these names carry
 * no "Parameter" suffix.
 */
namespace DrameVo.Api.Shared.Constants;

public static class MerakiFunctionConstants
{
    /// <summary>
    /// connectionId and integrationId carry no Meraki prefix.
    /// </summary>
    public const string ConnectionId = "connectionId";

    public const string IntegrationId = "integrationId";

    public const string MerakiWebHookHttpServerId = "merakiWebHookHttpServerId";

    public const string MerakiNetworkAlertSettings = "merakiNetworkAlertSettings";

    public const string MerakiNetworkId = "merakiNetworkId";

    public const string MerakiOrganizationId = "merakiOrganizationId";

    public const string MerakiPayloadTemplate = "merakiPayloadTemplate";

    public const string MerakiPayloadTemplateId = "merakiPayloadTemplateId";

    public const string MerakiPayloadTemplateName = "merakiPayloadTemplateName";
}
