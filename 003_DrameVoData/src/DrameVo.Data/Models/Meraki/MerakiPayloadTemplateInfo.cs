namespace DrameVo.Data.Models.Meraki;

/// <summary>
/// Represents the payload templates of a Meraki organisation as a single JSON string for display.
/// </summary>
public class MerakiPayloadTemplateInfo
{
    /// <summary>
    /// Unique identifier for this record (fixed at 1).
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// The full list of payload templates serialized as a JSON string.
    /// </summary>
    public string PayloadTemplatesAsString { get; set; } = string.Empty;
}
