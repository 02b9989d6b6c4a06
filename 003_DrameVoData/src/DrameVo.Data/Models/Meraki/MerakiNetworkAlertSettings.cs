namespace DrameVo.Data.Models.Meraki;

/// <summary>
/// Represents the alert settings of a Meraki network as a single JSON string for display.
/// </summary>
public class MerakiNetworkAlertSettings
{
    /// <summary>
    /// Unique identifier for this record (fixed at 1).
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// The full network alert settings serialized as a JSON string.
    /// </summary>
    public string NetworkAlertSettingsAsString { get; set; } = string.Empty;
}
