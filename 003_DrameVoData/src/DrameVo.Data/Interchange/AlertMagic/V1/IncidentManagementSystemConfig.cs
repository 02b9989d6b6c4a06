/*
 * Describes the downstream incident system; it has the same shape as AlertManagementSystemConfig
 * but carries IncidentNumberField where that class carries ParentIdField.
 */
using System.ComponentModel;

namespace DrameVo.Data.Interchange.AlertMagic.V1;

public class IncidentManagementSystemConfig
{
    /// <summary>
    /// Unlike the alert-side Type, this one is not required and defaults to an empty string, so an
    /// instance can exist with no system type set.
    /// </summary>
    [DisplayName("Incident Management System type")]
    [Description("The type of Incident Management System being configured.")]
    public string Type { get; set; } = string.Empty;

    [DisplayName("Account")]
    [Description("The Account to be used as part of IMS configuration.")]
    public string Account { get; set; } = string.Empty;

    [DisplayName("Username")]
    [Description("The Username to be used as part of IMS configuration.")]
    public string Username { get; set; } = string.Empty;

    [DisplayName("IncidentNumber field name")]
    [Description("The field in the IMS entity which is used to hold the Incident number reference.")]
    public string? IncidentNumberField { get; set; }

    /// <summary>
    /// Empty by default, and its values are plain objects with no declared schema.
    /// </summary>
    [DisplayName("Optional config")]
    [Description("The optional configuration key value pairs that can to be used as part of IMS configuration.")]
    public Dictionary<string, object> Config { get; set; } = new Dictionary<string, object>();
}
