/*
 * Per-item outcome of a schedule import; SkippedUnsupported comes last, so its implicit value is
 * 6.
 */
namespace DrameVo.Data.Models.Schedules;

public enum ScheduleImportItemStatus
{
    Success,
    SuccessRenamed,
    SuccessWithWarnings,
    SkippedDuplicate,
    SkippedWarnings,
    Failed,
    SkippedUnsupported
}
