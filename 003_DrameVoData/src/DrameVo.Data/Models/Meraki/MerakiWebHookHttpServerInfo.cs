namespace DrameVo.Data.Models.Meraki;

/// <summary>
/// Represents the webhook HTTP servers of a Meraki organisation as a single JSON string for display.
/// </summary>
public class MerakiWebHookHttpServerInfo
{
    /// <summary>
    /// Unique identifier for this record (fixed at 1).
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// The full list of webhook HTTP servers serialized as a JSON string.
    /// </summary>
    public string WebhookHttpServersAsString { get; set; } = string.Empty;
}
