namespace DrameVo.Data;

/// <summary>
/// The category of a user notification.
/// </summary>
public enum UserNotificationType
{
    NewVersion,
    General,
    Announcement
}
