using System.ComponentModel.DataAnnotations;

namespace DrameVo.Data.Models.Schedules;

/// <summary>
/// Contains comparison metrics for a single schedule run compared to recent historical averages.
/// </summary>
public class StatsRunComparisonMetrics
{
    /// <summary>
    /// Total execution duration in milliseconds (CompletedOnDateTimeUtc - CreatedOnDateTimeUtc)
    /// </summary>
    [Display(Name = "Duration", Description = "Total elapsed time from start to completion")]
    public StatsMetricComparison<int?> DurationMs { get; set; } = new();

    /// <summary>
    /// Delay between job creation and worker start (StartedOnDateTimeUtc - CreatedOnDateTimeUtc)
    /// </summary>
    [Display(Name = "Start Delay", Description = "Time between Batch Job creation and the Worker starting execution")]
    public StatsMetricComparison<int?> StartDelayMs { get; set; } = new();

    /// <summary>
    /// Duration of input file transfer from the file system to the Connect database
    /// </summary>
    [Display(Name = "Input File Transfer", Description = "Time spent downloading input files from the remote file system")]
    public StatsMetricComparison<int?> InputFileTransferDurationMs { get; set; } = new();

    /// <summary>
    /// Duration of output file transfer from the Connect database to the file system
    /// </summary>
    [Display(Name = "Output File Transfer", Description = "Time spent uploading output files to the remote file system")]
    public StatsMetricComparison<int?> OutputFileTransferDurationMs { get; set; } = new();

    /// <summary>
    /// Number of report jobs in the batch job
    /// </summary>
    [Display(Name = "Report Jobs", Description = "Number of individual Report Jobs in the Batch Job")]
    public StatsMetricComparison<int> ReportJobCount { get; set; } = new();

    /// <summary>
    /// Total number of macro executions across all report jobs
    /// </summary>
    [Display(Name = "Macros", Description = "Total macro executions across all Report Jobs")]
    public StatsMetricComparison<int> MacroCount { get; set; } = new();

    /// <summary>
    /// Number of macros running in legacy mode
    /// </summary>
    [Display(Name = "Legacy Macros", Description = "Macros that ran in legacy (non-standard) mode")]
    public StatsMetricComparison<int> LegacyMacroCount { get; set; } = new();

    /// <summary>
    /// Number of variables passed via the Magic API across all report jobs
    /// </summary>
    [Display(Name = "Variables", Description = "Total variables passed across all Report Jobs")]
    public StatsMetricComparison<int> VariableCount { get; set; } = new();

    /// <summary>
    /// The execution result of the job
    /// </summary>
    [Display(Name = "Execution Result", Description = "Final completion status of the Batch Job")]
    public StatsMetricComparison<ExecutionResult> ExecutionResult { get; set; } = new();
}

/// <summary>
/// Represents a comparison between a current value and its recent historical average.
/// </summary>
/// <typeparam name="T">Type of metric being compared</typeparam>
public class StatsMetricComparison<T>
{
    /// <summary>
    /// Previous value from the last successful execution
    /// </summary>
    public T? PreviousValue { get; set; }

    /// <summary>
    /// Latest value from the most recent execution
    /// </summary>
    public T? LatestValue { get; set; }

    /// <summary>
    /// Percentage change from previous to latest as a decimal value.
    /// For example, 0.15 = 15% increase, -0.05 = 5% decrease. Null if no comparison is possible.
    /// </summary>
    public double? PercentageChange { get; set; }
}

/// <summary>
/// Partial threshold overrides for a single schedule, merged with global defaults at analysis time.
/// </summary>
public class ScheduleRunAnalysisThresholdOverrides
{
    /// <summary>
    /// Each group is optional, so a schedule can override only the thresholds it changes.
    /// </summary>
    public DurationThresholdOverrides? Duration { get; set; }
    public DurationThresholdOverrides? StartDelay { get; set; }
    public CountThresholdOverrides? ReportJobs { get; set; }
    /// <summary>
    /// Counts and ReportJobs share a type but are separate override groups.
    /// </summary>
    public CountThresholdOverrides? Counts { get; set; }
    public MacroErrorRateThresholdOverrides? MacroErrorRate { get; set; }
}

/// <summary>
/// Warn and alert limits for a duration metric, plus an absolute filter in milliseconds.
/// </summary>
public class DurationThresholdOverrides
{
    /// <summary>
    /// Whole-number percentages, so 12.5% cannot be expressed. This scale differs from
    /// PercentageChange, which stores 15% as 0.15.
    /// </summary>
    public int? WarnPercentage { get; set; }
    public int? AlertPercentage { get; set; }
    /// <summary>
    /// In milliseconds, matching the units of the duration metrics.
    /// </summary>
    public int? AbsoluteFilterMs { get; set; }
}

/// <summary>
/// Count thresholds have no absolute filter, unlike the duration and error-rate groups.
/// </summary>
public class CountThresholdOverrides
{
    public int? WarnPercentage { get; set; }
    public int? AlertPercentage { get; set; }
}

public class MacroErrorRateThresholdOverrides
{
    /// <summary>
    /// Uses the same whole-percentage scale as the other Warn and Alert settings.
    /// </summary>
    public int? WarnPercentage { get; set; }
    public int? AlertPercentage { get; set; }
    /// <summary>
    /// This is a count, so it is an int. The percentage-point filter below is a double, so
    /// fractions such as 0.5 are allowed.
    /// </summary>
    public int? AbsoluteErrorDeltaFilter { get; set; }
    public double? AbsolutePercentagePointFilter { get; set; }
}
