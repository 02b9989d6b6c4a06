/*
 * Describes the upstream alert system an integration uses, with DisplayName and Description
 * attributes supplying labels and help text for any UI that reads them.
 */
using System.ComponentModel;

namespace DrameVo.Data.Interchange.AlertMagic.V1;

public class AlertManagementSystemConfig
{
    [DisplayName("Alert Management System type")]
    [Description("The type of Alert Management System being configured.")]
    public required string Type { get; set; }

    [DisplayName("Account")]
    [Description("The Account to be used as part of AMS configuration.")]
    public string Account { get; set; } = string.Empty;

    [DisplayName("Username")]
    [Description("The Username to be used as part of AMS configuration.")]
    public string Username { get; set; } = string.Empty;

    [DisplayName("Parent Id field name")]
    [Description("The name of the field in the AMS that stores the related parent Id. Used as part of cascading Alert suppression.")]
    public string? ParentIdField { get; set; }

    [DisplayName("Optional config")]
    [Description("The optional configuration key value pairs that can to be used as part of AMS configuration.")]
    public Dictionary<string, object> Config { get; set; } = new Dictionary<string, object>();
}
