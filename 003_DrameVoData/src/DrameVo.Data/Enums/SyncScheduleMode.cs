namespace DrameVo.Data;

/// <summary>
/// How the sync part is scheduled: continuously (with a break) or via a Quartz cron.
/// </summary>
public enum SyncScheduleMode
{
    Continuous,
    Cron
}
