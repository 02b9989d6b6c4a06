/*
 * SignalR hub calls to subscribe and unsubscribe. By default the subject and subject ids are null
 * and the type is All.
 */
namespace DrameVo.Api.Shared;

public interface IDrameVoSignalRHub
{
    Task SubscribeAsync(NotificationSubject? notificationSubject = null, NotificationType? notificationType = NotificationType.All, List<string>? subjectIds = null);

    Task UnsubscribeAsync(NotificationSubject? notificationSubject = null, NotificationType? notificationType = NotificationType.All, List<string>? subjectIds = null);
}
