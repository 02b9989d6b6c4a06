using DrameVo.Data.Enums;

namespace DrameVo.Data.Models.Schedules;

/// <summary>
/// PreviousRun and Comparison are nullable and may be absent while LatestRun is set.
/// </summary>
public class BatchJobStatsResult
{
    public int ScheduleId { get; set; }
    public string ScheduleName { get; set; } = string.Empty;
    public BatchJobRunStatsSnapshot? LatestRun { get; set; }
    public BatchJobRunStatsSnapshot? PreviousRun { get; set; }
    public StatsRunComparisonMetrics? Comparison { get; set; }
}

/// <summary>
/// Matches BatchJobRunSnapshot field for field. A count added to one type is not carried by the
/// other.
/// </summary>
public class BatchJobRunStatsSnapshot
{
    public int BatchJobId { get; set; }
    public string Name { get; set; } = string.Empty;
    public DateTime CreatedDateTimeUtc { get; set; }
    public DateTime StartDateTimeUtc { get; set; }
    public ExecutionResult ExecutionResult { get; set; }
    /// <summary>
    /// Durations are milliseconds held in int. That caps them at 2,147,483,647 ms, about 24.8 days.
    /// </summary>
    public int? DurationMs { get; set; }
    public int? StartDelayMs { get; set; }
    public int? InputFileTransferDurationMs { get; set; }
    public int? OutputFileTransferDurationMs { get; set; }
    public string? Version { get; set; }
    /// <summary>
    /// The outcome counts below come from different rows. Only the ReportJob ones describe jobs, so
    /// they need not add up to ReportJobCount.
    /// </summary>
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
    /// <summary>
    /// Kept as raw JSON text and not parsed by this type.
    /// </summary>
    public string? OutputDocumentStatusJson { get; set; }
}
