// Stand-in for the DrameVo API server (not part of this repository): the SignalR hub, one group per subscription key.
using DrameVo.Api.Shared;
using Microsoft.AspNetCore.SignalR;

namespace DrameVo.Server;

internal class NotificationHub : Hub<IDrameVoSignalRClient>, IDrameVoSignalRHub
{
    public async Task SubscribeAsync(NotificationSubject? notificationSubject = null, NotificationType? notificationType = NotificationType.All, List<string>? subjectIds = null)
    {
        foreach (var groupName in GetGroupNames(notificationSubject, notificationType, subjectIds))
        {
            await Groups.AddToGroupAsync(Context.ConnectionId, groupName);
        }
    }

    public async Task UnsubscribeAsync(NotificationSubject? notificationSubject = null, NotificationType? notificationType = NotificationType.All, List<string>? subjectIds = null)
    {
        foreach (var groupName in GetGroupNames(notificationSubject, notificationType, subjectIds))
        {
            await Groups.RemoveFromGroupAsync(Context.ConnectionId, groupName);
        }
    }

    /// <summary>
    /// Sends the notification to the subscribers of its key and of the keys that leave out
    /// its subject, its type (null or All) or its subject id.
    /// </summary>
    public static Task NotifyAsync(IHubContext<NotificationHub, IDrameVoSignalRClient> hubContext, NotificationSubject subject, NotificationType type, string subjectId)
    {
        var groupNames = (from groupSubject in new NotificationSubject?[] { subject, null }
                          from groupType in new NotificationType?[] { type, null }
                          from groupSubjectId in new[] { subjectId, string.Empty }
                          select GetGroupName(groupSubject, groupType, groupSubjectId))
            .Distinct()
            .ToList();
        return hubContext.Clients.Groups(groupNames).ReceiveNotificationAsync(new SignalRNotification(null, null, subject, type, subjectId));
    }

    private static IEnumerable<string> GetGroupNames(NotificationSubject? notificationSubject, NotificationType? notificationType, List<string>? subjectIds)
        => subjectIds is { Count: > 0 }
            ? subjectIds.Select(subjectId => GetGroupName(notificationSubject, notificationType, subjectId))
            : [GetGroupName(notificationSubject, notificationType, string.Empty)];

    private static string GetGroupName(NotificationSubject? notificationSubject, NotificationType? notificationType, string subjectId)
        => $"{notificationSubject}:{(notificationType == NotificationType.All ? null : notificationType)}:{subjectId.ToLowerInvariant()}";
}
