/*
 * Kinds of entity a SignalR notification can be about, with Unknown first.
 */
namespace DrameVo.Api.Shared;

public enum NotificationSubject
{
    Unknown,
    Connection,
    File,
    Job,
    Person,
    ReportJob,
    ReportJobProgress,
    ReportSchedule,
    Role,
    Tenant,
    Badge,
    ReportBatchJob,
    AgentRequest,
    DataMagicSyncExecution
}
