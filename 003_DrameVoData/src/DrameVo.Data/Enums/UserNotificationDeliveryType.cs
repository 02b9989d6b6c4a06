namespace DrameVo.Data;

/// <summary>
/// The mechanism used to deliver a user notification.
/// </summary>
public enum UserNotificationDeliveryType
{
    Email,
    InAppPopUp
}
