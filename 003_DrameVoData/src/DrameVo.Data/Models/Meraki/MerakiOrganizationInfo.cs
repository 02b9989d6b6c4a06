namespace DrameVo.Data.Models.Meraki;

/// <summary>
/// Represents a Meraki organisation, as the Meraki functions of the API return it.
/// </summary>
public class MerakiOrganizationInfo
{
}
