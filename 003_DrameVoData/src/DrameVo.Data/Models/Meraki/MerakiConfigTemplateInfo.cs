namespace DrameVo.Data.Models.Meraki;

/// <summary>
/// Represents a Meraki configuration template, as the Meraki functions of the API return it.
/// </summary>
public class MerakiConfigTemplateInfo
{
}
