/*
 * Duplicate choice on schedule import: rename with a suffix or skip.
 */
namespace DrameVo.Data.Models.Schedules;

public enum ScheduleImportDuplicateHandling
{
    RenameWithSuffix,
    Skip
}
