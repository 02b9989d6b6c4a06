using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// Each row belongs to one Notification through NotificationId. EmailAddress and PhoneNumber are
/// both nullable, so a row may carry either one. Discriminator starts as an empty string and is
/// mapped like any other column.
/// </summary>
public class NotificationRecipient : IdentifiedItem
{
    /// <summary>
    ///     Foreign key reference to the notification being sent
    /// </summary>
    [Comment("Foreign key reference to the notification being sent")]
    public int NotificationId { get; set; }

    /// <summary>
    ///     The parent Notification
    /// </summary>
    public virtual Notification Notification { get; set; }

    /// <summary>
    ///     Type of email notification recipient (To, CC, BCC)
    /// </summary>
    [Comment("Type of email notification recipient (To, CC, BCC)")]
    public EmailNotificationRecipientType EmailNotificationRecipientType { get; set; }

    /// <summary>
    ///     Human-readable display name for the recipient
    /// </summary>
    [Comment("Human-readable display name for the recipient")]
    public string? DisplayName { get; set; }

    /// <summary>
    ///     Email address for notification delivery
    /// </summary>
    [Comment("Email address for notification delivery")]
    public string? EmailAddress { get; set; }

    /// <summary>
    ///     Phone number for SMS notification delivery
    /// </summary>
    [Comment("Phone number for SMS notification delivery")]
    public string? PhoneNumber { get; set; }

    /// <summary>
    ///     Discriminator field for notification recipient type inheritance
    /// </summary>
    [Comment("Discriminator field for notification recipient type inheritance")]
    public string Discriminator { get; set; } = string.Empty;
}
