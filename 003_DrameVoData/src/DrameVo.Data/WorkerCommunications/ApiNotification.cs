namespace DrameVo.Data.WorkerCommunications;

/// <summary>
/// A notification payload sent from the API to workers, carrying the
/// type name of the item and the item itself.
/// </summary>
public class ApiNotification
{
    /// <summary>
    /// The type name of the item carried by this notification.
    /// </summary>
    public required string Type { get; set; }

    /// <summary>
    /// The item carried by this notification.
    /// </summary>
    public required object Item { get; set; }
}
