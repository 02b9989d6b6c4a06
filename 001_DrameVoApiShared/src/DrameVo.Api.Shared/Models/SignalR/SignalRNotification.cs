/*
 * Notification sent over SignalR that names the tenant, person, subject, change type, subject id
 * and an optional payload string. The primary constructor copies its arguments into settable
 * properties.
 */
namespace DrameVo.Api.Shared;

public class SignalRNotification(
    int? tenantId,
    int? personId,
    NotificationSubject? subject,
    NotificationType notificationType,
    string subjectId,
    string? payload = null) : IMessage
{
    /// <summary>
    /// Parameterless route that sets Type to Unknown and leaves every other value null.
    /// </summary>
    public SignalRNotification() : this(null, null, null, NotificationType.Unknown, null!)
    {
    }

    public NotificationSubject? Subject { get; set; } = subject;

    public NotificationType Type { get; set; } = notificationType;

    public string SubjectId { get; set; } = subjectId;

    public string? Payload { get; set; } = payload;

    public int? TenantId { get; set; } = tenantId;

    public int? PersonId { get; set; } = personId;
}
