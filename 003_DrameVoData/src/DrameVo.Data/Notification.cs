using DrameVo.Data.Enums;
using Microsoft.EntityFrameworkCore;
using System.Net.Mail;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace DrameVo.Data;

/// <summary>
/// SendViaQueue starts true, so queueing is the default. MailPriority starts at
/// MailPriority.Normal, the enum's zero value, and SendAttemptCount starts at 0.
/// SuppressIfReportContainsErrors is neither stored nor serialized, so it is false again after a
/// reload or JSON round trip. DurationMs is an int, so it holds about 24.8 days at most.
/// DeferredGuid is kept as a string, not a Guid.
/// </summary>
public class Notification : IdentifiedItem
{
    /// <summary>
    /// Both collections start empty, so a new notification can take recipients and attachments
    /// without a null check.
    /// </summary>
    public Notification()
    {
        NotificationAttachments = [];
        NotificationRecipients = [];
    }

    /// <summary>
    ///     Subject line for email notifications
    /// </summary>
    [Comment("Subject line for email notifications")]
    public string? Subject { get; set; }

    /// <summary>
    ///     Plain text content of the notification message
    /// </summary>
    [Comment("Plain text content of the notification message")]
    public string? TextMessage { get; set; }

    /// <summary>
    ///     HTML formatted content of the notification message
    /// </summary>
    [Comment("HTML formatted content of the notification message")]
    public string? HtmlMessage { get; set; }

    /// <summary>
    ///     Message content for system logging purposes
    /// </summary>
    [Comment("Message content for system logging purposes")]
    public string? LogMessage { get; set; }

    /// <summary>
    ///     Priority level for email delivery
    /// </summary>
    [Comment("Priority level for email delivery")]
    public MailPriority MailPriority { get; set; }

    /// <summary>
    ///     Message describing the execution status or result
    /// </summary>
    [Comment("Message describing the execution status or result")]
    public string? ExecutionMessage { get; set; }

    /// <summary>
    ///     Result status of notification processing
    /// </summary>
    [Comment("Result status of notification processing")]
    public ExecutionResult ExecutionResult { get; set; }

    /// <summary>
    ///     Determines whether the Notification is sent via the queueing mechanism
    /// </summary>
    [Comment("Determines whether the Notification is sent via the queueing mechanism")]
    public bool SendViaQueue { get; set; } = true;

    /// <summary>
    ///     Duration in milliseconds for notification processing
    /// </summary>
    [Comment("Duration in milliseconds for notification processing")]
    public int? DurationMs { get; set; }

    /// <summary>
    ///     Foreign key reference to associated report job, if applicable
    /// </summary>
    [Comment("Foreign key reference to associated report job, if applicable")]
    public int? ReportJobId { get; set; }

    /// <summary>
    ///     Foreign key reference to the SMTP Connection used to send this notification
    /// </summary>
    [Comment("Foreign key reference to the SMTP Connection used to send this notification")]
    public int? ConnectionId { get; set; }

    /// <summary>
    ///     Display name shown in the notification's 'From' field
    /// </summary>
    [Comment("Display name shown in the notification's 'From' field")]
    public string? FromDisplayName { get; set; }

    /// <summary>
    ///     The email address the notification is sent from
    /// </summary>
    [Comment("The email address the notification is sent from")]
    public string? FromAddress { get; set; }

    /// <summary>
    ///     Text appended to the notification body when its attachments exceeded the allowed size and so may have been
    ///     omitted
    /// </summary>
    [Comment(
        "Text appended to the notification body when its attachments exceeded the allowed size and so may have been omitted"
    )]
    public string? FileSizeTooBigText { get; set; }

    /// <summary>
    ///     GUID correlating this notification to the ReportMacroResult(s) whose deferred output it should update once the
    ///     deferred macro completes
    /// </summary>
    [Comment(
        "GUID correlating this notification to the ReportMacroResult(s) whose deferred output it should update once the deferred macro completes"
    )]
    public string? DeferredGuid { get; set; }

    /// <summary>
    ///     The UTC start date and time of the Report Job that bounds the search window used to locate the deferred macro
    ///     result to update
    /// </summary>
    [Comment(
        "The UTC start date and time of the Report Job that bounds the search window used to locate the deferred macro result to update"
    )]
    public DateTime? DeferredMacroReportJobStartedDateTimeUtc { get; set; }

    /// <summary>
    ///     The reason this Notification was created
    /// </summary>
    [Comment("The reason this Notification was created")]
    public NotificationReasonType Reason { get; set; }

    /// <summary>
    ///     Set to true when the notification should be able to be suppressed if the report contains errors
    /// </summary>
    [NotMapped]
    [JsonIgnore]
    public bool SuppressIfReportContainsErrors { get; set; }

    /// <summary>
    ///     If set, the date and time after which the Notification is deemed to have expired and is marked as failed
    /// </summary>
    [Comment("If set, the date and time after which the Notification is deemed to have expired and is marked as failed")]
    public DateTime? SendExpiryDate { get; set; }

    /// <summary>
    ///     If set, the date and time at which the Notification was actually sent
    /// </summary>
    [Comment("If set, the date and time at which the Notification was actually sent")]
    public DateTime? SentDateTimeUtc { get; set; }

    /// <summary>
    ///     The number of times sending this notification has been attempted; incremented before each send attempt, used to cap
    ///     automatic retries of failed sends
    /// </summary>
    [Comment(
        "The number of times sending this notification has been attempted; incremented before each send attempt, used to cap automatic retries of failed sends"
    )]
    public int SendAttemptCount { get; set; }

    /// <summary>
    ///     When processed, whether to be processed with absolute priority; used for system emails such as user registration
    /// </summary>
    [Comment(
        "When processed, whether to be processed with absolute priority; used for system emails such as user registration"
    )]
    public bool TakeQueuePriority { get; set; }

    /// <summary>
    ///     Foreign key reference to the Tenant this notification relates to; null for system-wide notifications
    /// </summary>
    [Comment("Foreign key reference to the Tenant this notification relates to; null for system-wide notifications")]
    public int? TenantId { get; set; }

    /// <summary>
    ///     List of notification recipients
    /// </summary>
    public virtual ICollection<NotificationRecipient> NotificationRecipients { get; set; }

    /// <summary>
    /// The navigation properties are virtual so EF Core lazy-loading proxies can override them.
    /// Each may be null when its foreign key is null or it was not loaded.
    /// </summary>
    public virtual Connection? Connection { get; set; }

    public virtual ICollection<NotificationAttachment> NotificationAttachments { get; set; }

    public virtual Tenant? Tenant { get; set; }

    public virtual ReportJob? ReportJob { get; set; }
}
