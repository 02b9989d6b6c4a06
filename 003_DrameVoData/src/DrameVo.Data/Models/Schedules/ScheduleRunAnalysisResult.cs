using DrameVo.Data.Enums;
using System.ComponentModel.DataAnnotations;

namespace DrameVo.Data.Models.Schedules;

public class ScheduleRunAnalysisResult
{
    public int ScheduleId { get; set; }
    public string ScheduleName { get; set; } = string.Empty;
    public AnalysisStatus OverallStatus { get; set; }
    public string? ValidityWarning { get; set; }
    public BatchJobRunSnapshot? LatestRun { get; set; }
    public BatchJobRunSnapshot? PreviousRun { get; set; }
    public RunComparisonMetrics? Comparison { get; set; }
}

/// <summary>
/// Matches BatchJobRunStatsSnapshot field for field. A count added to one type is not carried by
/// the other.
/// </summary>
public class BatchJobRunSnapshot
{
    public int BatchJobId { get; set; }
    public string Name { get; set; } = string.Empty;
    public DateTime CreatedDateTimeUtc { get; set; }
    public DateTime StartDateTimeUtc { get; set; }
    public ExecutionResult ExecutionResult { get; set; }
    public int? DurationMs { get; set; }
    public int? StartDelayMs { get; set; }
    public int? InputFileTransferDurationMs { get; set; }
    public int? OutputFileTransferDurationMs { get; set; }
    public string? Version { get; set; }
    public int ReportJobCount { get; set; }
    /// <summary>Count of DocumentMacro rows — one per individual macro invocation, including repeat executions.</summary>
    public int MacroCount { get; set; }
    public int LegacyMacroCount { get; set; }
    public int VariableCount { get; set; }
    /// <summary>ReportJobs with SubstitutedSuccess result — all navigation decisions completed normally.</summary>
    public int ReportJobSuccessCount { get; set; }
    /// <summary>ReportJobs with SubstitutedWarning result — macro errors configured as tolerable to continue.</summary>
    public int ReportJobWarningCount { get; set; }
    /// <summary>ReportJobs halted by a macro error (SubstitutedErrorMacro, CloneErrorMacro, or NotifyStopMacroError navigation).</summary>
    public int ReportJobMacroErrorCount { get; set; }
    /// <summary>ReportJobMacroResults that recorded an individual font/invocation error (e.g. ErrorBadFontRef). Higher than ReportJobMacroErrorCount because multiple macros per job can error.</summary>
    public int ReportMacroResultMacroErrorCount { get; set; }
    /// <summary>ReportJobs that ended with a system error (file I/O, unhandled exception, task timeout, retry exhaustion).</summary>
    public int ReportJobSystemErrorCount { get; set; }
    /// <summary>ReportJobs explicitly cancelled by a manual stop or a cancel-anchor navigation.</summary>
    public int ReportJobCancelledCount { get; set; }
    /// <summary>ReportJobs stopped via StoppedPreSubstitution/StoppedDuringSubstitution navigation decisions.</summary>
    public int ReportJobStoppedCount { get; set; }
    /// <summary>ReportJobs cancelled by duplicate-run detection or worker-restart stale detection.</summary>
    public int ReportJobWorkerStoppedCount { get; set; }
    public string? OutputDocumentStatusJson { get; set; }
}

/// <summary>
/// The Display attributes supply the label and description text for each compared metric. The
/// timing metrics use int? so a missing measurement stays null instead of becoming zero.
/// </summary>
public class RunComparisonMetrics
{
    [Display(Name = "Total duration", Description = "Total elapsed time from start to completion")]
    public MetricComparison<int?> DurationMs { get; set; } = new();

    [Display(Name = "Start delay", Description = "Time between Batch Job creation and the Worker starting execution")]
    public MetricComparison<int?> StartDelayMs { get; set; } = new();

    [Display(Name = "File download duration", Description = "Time spent downloading input files from the remote file system")]
    public MetricComparison<int?> InputFileTransferDurationMs { get; set; } = new();

    [Display(Name = "File upload duration", Description = "Time spent uploading output files to the remote file system")]
    public MetricComparison<int?> OutputFileTransferDurationMs { get; set; } = new();

    [Display(Name = "Report jobs", Description = "Number of individual Report Jobs in the Batch Job")]
    public MetricComparison<int> ReportJobCount { get; set; } = new();

    /// <summary>
    /// Neither snapshot has a MacroErrorRate field, so this value is derived rather than copied.
    /// </summary>
    [Display(Name = "Macro error rate", Description = "Percentage of macros across all Report Jobs in the batch that completed with a macro error result")]
    public MetricComparison<double> MacroErrorRate { get; set; } = new();

    [Display(Name = "Macros", Description = "Total macros across all Report Jobs in the batch")]
    public MetricComparison<int> MacroCount { get; set; } = new();

    [Display(Name = "Legacy macros", Description = "Macros that ran in legacy (non-standard) mode")]
    public MetricComparison<int> LegacyMacroCount { get; set; } = new();

    [Display(Name = "Report variables", Description = "Total variables across all Report Jobs")]
    public MetricComparison<int> VariableCount { get; set; } = new();

    /// <summary>
    /// This is an enum, so per the PercentageChange note it carries no percentage.
    /// </summary>
    [Display(Name = "Execution result", Description = "Final completion status of the Batch Job")]
    public MetricComparison<ExecutionResult> ExecutionResult { get; set; } = new();
}

/// <summary>
/// For a value type such as int, an unconstrained T? is plain T. A missing value then reads as 0,
/// which is why timing metrics pass int? as T.
/// </summary>
public class MetricComparison<T>
{
    public T? PreviousValue { get; set; }
    public T? LatestValue { get; set; }
    /// <summary>Positive = increased from previous. Null if not applicable (e.g. comparing non-numeric or first run).</summary>
    public double? PercentageChange { get; set; }
    public AnalysisStatus Status { get; set; }
}
