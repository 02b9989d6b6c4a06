/*
 * Request and result shapes for importing exported schedules. A request pairs the schedules with
 * import options. A result holds overall success and per-status counts, plus a list of item
 * results, each with original and imported names, status, warnings and error.
 */
using DrameVo.Data.Enums;

namespace DrameVo.Data.Models.Schedules;

public class ScheduleImportRequest
{
    public List<ScheduleExportModel> Schedules { get; set; } = [];
    public ScheduleImportOptions Options { get; set; } = new();
}

public class ScheduleImportOptions
{
    /// <summary>
    /// Holds the enum's default value unless it is set.
    /// </summary>
    public ScheduleImportDuplicateHandling DuplicateHandling { get; set; }
    public bool ImportAsDisabled { get; set; } = true;
    /// <summary>
    /// The default suffix has a leading space before "(1)".
    /// </summary>
    public string RenameSuffix { get; set; } = " (1)";
}

public class ScheduleImportResult
{
    public bool Success { get; set; }
    public int TotalCount { get; set; }
    public int SuccessCount { get; set; }
    public int WarningCount { get; set; }
    public int SkippedCount { get; set; }
    public int FailedCount { get; set; }
    public string? ErrorMessage { get; set; }
    public List<ScheduleImportItemResult> Items { get; set; } = [];
}

public class ScheduleImportItemResult
{
    public string OriginalName { get; set; } = string.Empty;
    public string? ImportedName { get; set; }
    public int? ImportedId { get; set; }
    public ScheduleImportItemStatus Status { get; set; }
    public List<string> Warnings { get; set; } = [];
    public string? ErrorMessage { get; set; }
}
