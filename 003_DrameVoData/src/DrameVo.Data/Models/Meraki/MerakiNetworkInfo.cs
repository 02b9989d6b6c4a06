namespace DrameVo.Data.Models.Meraki;

/// <summary>
/// Represents a Meraki network, as the Meraki functions of the API return it.
/// </summary>
public class MerakiNetworkInfo
{
}
