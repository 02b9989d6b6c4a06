namespace DrameVo.Data.Enums;

/// <summary>
/// The reason a Notification was created.
/// </summary>
public enum NotificationReasonType
{
}
