/*
 * Checks on report schedules. A null schedule, or a remote input or output path that is blank or
 * does not start with '/', counts as invalid paths. Only the StopOn values listed below ask for
 * notification on a system error.
 */
namespace DrameVo.Data.Extensions;

public static class ScheduleExtensions
{
    public static bool HasInvalidInputOrOutputPaths(this ReportSchedule? schedule)
    {
        return schedule == null
               || string.IsNullOrWhiteSpace(schedule.RemoteSystemInputPath)
               || string.IsNullOrWhiteSpace(schedule.RemoteSystemOutputPath)
               || !schedule.RemoteSystemInputPath.StartsWith('/')
               || !schedule.RemoteSystemOutputPath.StartsWith('/');
    }

    public static bool ShouldNotifyOnSystemError(this ReportSchedule schedule)
    {
        return schedule.StopOn is ReportScheduleStopOn.OnAny or
            ReportScheduleStopOn.OnRuntimeException or
            ReportScheduleStopOn.OnValidationError or
            ReportScheduleStopOn.OnInvalidFilters or
            ReportScheduleStopOn.OnDatabaseError or
            ReportScheduleStopOn.OnScriptProcessingError;
    }
}
