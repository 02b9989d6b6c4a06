/*
 * String keys for notification action parameters: the notification, its recipients and its
 * attachments.
 */
namespace DrameVo.Api.Shared.Constants;

// ReSharper disable once InconsistentNaming
public static class NotificationActionConstants
{
    public const string NotificationAttachmentsParameter = "notificationAttachments";

    public const string NotificationRecipientsParameter = "notificationRecipients";

    public const string NotificationParameter = "notification";
}
