using DrameVo.Data.Attributes;
using DrameVo.Data.Extensions;
using DrameVo.Data.Interfaces;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;

namespace DrameVo.Data;

/// <summary>
/// Represents a batch execution job for report scheduling.
/// </summary>
[DisableAuditing]
public class ReportBatchJob : NamedItem, IHasExecutionResult
{
	/// <summary>
	/// Collection of report jobs associated with this batch.
	/// </summary>
	public ReportBatchJob()
	{
		// The batch starts with an empty ReportJobs list so jobs can be added before it is saved.
		// The setter is public, so a caller or EF Core may still replace it. CreatedBy,
		// TriggeredBy and Version start as empty strings. Message, JsonBatchVariable,
		// ReportJobIdsToReRun, ReportJobReRunOptions and ChainSnapshotJson have no initializer and
		// stay null until set. StartDateTimeUtc defaults to 0001-01-01, which is outside its
		// 2000-01-01 to 2100-01-01 Range, so a batch whose start time is never assigned fails
		// data-annotation validation. The duration fields are int? so a stage that was never timed
		// (null) is kept apart from one that took 0 ms. An int holds at most 2,147,483,647 ms,
		// roughly 24.8 days. Nothing in this class computes DurationMs from the stage durations or
		// checks it against them.
		ReportJobs = new List<ReportJob>();
	}

	/// <summary>
	/// Indicates if this Report Batch Job is chargeable.
	/// A FreeOnly Report Batch Job is not chargeable if every ReportJob is chargeable.
	/// A FreeOnly Report Batch Job is chargeable if at least 1 ReportJob is NOT chargeable.
	/// </summary>
	public static readonly string IsChargeableKey = "IsChargeable";

	/// <summary>
	/// Email address of the user who created this batch job.
	/// </summary>
	[Display(Name = "Created By")]
	[Comment("RM-7948 The email address of the user who created the batch job, or null when created by a Worker")]
	public string CreatedBy { get; set; } = string.Empty;

	/// <summary>
	/// Indicates how this batch job was triggered (Manual or Schedule).
	/// </summary>
	[Display(Name = "Triggered By")]
	[Comment("RM-12348 How the batch job was triggered: either 'Manual' or 'Schedule'")]
	public string TriggeredBy { get; set; } = string.Empty;

	/// <summary>
	/// ReportMagic version in which this batch job was run.
	/// </summary>
	[Comment("The ReportMagic version that the batch job ran on")]
	public string Version { get; set; } = string.Empty;

	/// <summary>
	/// Date and time in UTC when the batch job started execution.
	/// </summary>
	[Range(typeof(DateTime), "2000-01-01", "2100-01-01")]
	[Comment("The UTC date and time at which the batch job started executing")]
	public DateTime StartDateTimeUtc { get; set; }

	/// <summary>
	/// Duration of the batch preparation in milliseconds.
	/// </summary>
	[Comment("Duration in milliseconds spent in the batch job's preparation stage, before report generation begins")]
	public int? PreparationDurationMs { get; set; }

	/// <summary>
	/// Duration of input file transfer in milliseconds.
	/// </summary>
	[Comment("Duration in milliseconds spent transferring input files for the batch job")]
	public int? InputFileTransferDurationMs { get; set; }

	/// <summary>
	/// Duration of report generation in milliseconds.
	/// </summary>
	[Comment("Duration in milliseconds spent generating the reports within this batch job")]
	public int? ReportGenerationDurationMs { get; set; }

	/// <summary>
	/// Duration of output file transfer in milliseconds.
	/// </summary>
	[Comment("Duration in milliseconds spent transferring the batch job's generated output files")]
	public int? OutputFileTransferDurationMs { get; set; }

	/// <summary>
	/// Duration of cleanup in milliseconds.
	/// </summary>
	[Comment("Duration in milliseconds spent on cleanup tasks after the batch job's reports have been generated")]
	public int? CleanupDurationMs { get; set; }

	/// <summary>
	/// Duration of the the whole batch job in milliseconds.
	/// </summary>
	[Comment("Total duration in milliseconds for the batch job's entire execution pipeline (preparation, file transfer, generation, and cleanup)")]
	public int? DurationMs { get; set; }

	/// <summary>
	/// Indicates the result status of the job.
	/// </summary>
	[Comment("The overall outcome of the batch job's execution")]
	public ExecutionResult ExecutionResult { get; set; }

	/// <summary>
	/// Forces Report Studio <see cref="ReportBatchJob" />s to run in Normal rather than Legacy macro mode.
	/// Otherwise it can be ignored (the default is false).
	/// </summary>
	[NotSupportedByMacros]
	[Comment("RM-13120 Forces Report Studio jobs (HtmlDocumentJob or RmScriptDocumentJob) to run in Normal rather than Legacy macro mode")]
	public bool ForceNormalMode { get; set; }

	/// <summary>
	/// Status message about the batch job execution.
	/// </summary>
	[Comment("Human-readable status or error message describing the outcome of the batch job")]
	public string Message { get; set; }

	/// <summary>
	/// Schedule associated with this job.
	/// </summary>
	[Comment("Foreign key reference to the ReportSchedule that triggered this batch job")]
	public int ReportScheduleId { get; set; }

	/// <summary>
	/// Indicates the type of schedule that commenced this job.
	/// </summary>
	[Comment("The type of schedule (e.g. Production, Free, Report Studio) that produced this batch job")]
	public ReportScheduleType ReportScheduleType { get; set; }

	/// <summary>
	/// Indicates whether the job should be cancelled
	/// </summary>
	[Comment("Whether cancellation of the batch job (and its Report Jobs) has been requested")]
	public bool IsCancellationRequested { get; set; }

	/// <summary>
	/// A collection of variables that determine which <see cref="ReportJob" />s will be run.
	/// JSON serialized <see cref="JsonBatchVariableModel" />
	/// </summary>
	[Comment("JSON-serialized list of batch/form variables (JsonBatchVariableModel) supplied to the batch job's Report Jobs")]
	public string JsonBatchVariable { get; set; }

	/// <summary>
	/// This is the work unit when calculating required room
	/// </summary>
	[Display(Name = "Legacy Macros")]
	[Comment("The number of macros in the batch job that executed in legacy mode")]
	public int LegacyMacroCount { get; set; }

	/// <summary>
	/// This is the work unit when calculating required room
	/// </summary>
	[Display(Name = "Macros")]
	[Comment("The total number of macros processed across the batch job")]
	public int MacroCount { get; set; }

	/// <summary>
	/// Used to determine if a Report Batch Job should bypass the Connection Role restriction.
	/// RM-16017, RM-16099, MS-16659
	/// </summary>
	[NotSupportedByMacros]
	[Comment("RM-16017/RM-16099 Whether the batch job was triggered by a Super/Uber Admin, so Connection Role restrictions can be bypassed when a Super/Uber Admin runs a multi-Report Job across Tenants")]
	public bool TriggeredBySuperAdmin { get; set; }

	/// <summary>
	/// Legacy integer render option (RM-16851).
	/// Retained for backward compatibility with ReportMagic 3.17 clients that did not
	/// have <see cref="ReportBatchJob.ForceNormalMode" />, which the 3.17 API would throw on.
	/// If set and non-zero then the 3.17 behaviour is supported. This supersedes <see cref="ForceNormalMode" /> and <see cref="ReportJob.RenderOption" />. All 4.x clients should ignore this.
	/// All new macros and functionality should use the <see cref="ReportBatchJob.ForceNormalMode" />.
	/// </summary>
	[NotSupportedByMacros]
	[Comment("RM-16851 Legacy render option value retained for backward compatibility with ReportMagic 3.17 clients; no longer used as an enum")]
	public int RenderOption { get; set; }

	/// <summary>
	/// Schedule associated with this job.
	///</summary>
	[NotSupportedByMacros]
	public virtual ReportSchedule ReportSchedule { get; set; }

	/// <summary>
	/// Individual report executions within this batch.
	/// </summary>
	[NotSupportedByMacros]
	public virtual ICollection<ReportJob> ReportJobs { get; set; }

	/// <summary>
	/// MS-22332: Optional semi-colon separated list of ReportJob Ids (as strings) to re-run.
	/// When set, only the Report Jobs with these Ids will be re-run rather than all Report Jobs in the Batch.
	/// Used by the "Copy & Re-Run" feature in Report Job Viewer.
	/// </summary>
	[NotSupportedByMacros]
	[Comment("MS-22332 Semi-colon separated list of ReportJob Ids (as strings) to re-run from this batch; when set, only these Report Jobs are re-run")]
	public string ReportJobIdsToReRun { get; set; }

	/// <summary>
	/// MS-22525: JSON serialized <see cref="ReportJobReRunOptions" /> containing optional overrides
	/// for input/output folders, dates, document formats, and additional variables when re-running.
	/// </summary>
	[NotSupportedByMacros]
	[Comment("MS-22525 JSON-serialized ReportJobReRunOptions overriding input/output folders, dates, document formats, and additional variables for a re-run")]
	public string ReportJobReRunOptions { get; set; }

	/// <summary>
	/// MS-22525: Indicates whether this ReportBatchJob is a re-run of a previous batch job.
	/// Used for filtering and display in the Batch Jobs table.
	/// </summary>
	[Comment("MS-22525 Whether this batch job is a re-run of a previous batch job, used for filtering and display in the Batch Jobs table")]
	public bool IsReRun { get; set; }

	/// <summary>
	/// MS-16659: JSON serialized snapshot of the schedule chain captured at batch job creation time.
	/// Contains schedule IDs, names, batch job IDs, and execution results.
	/// </summary>
	[NotSupportedByMacros]
	[Comment("MS-16659 JSON snapshot of the schedule chain (schedule Ids, names, batch job Ids, and execution results) captured at batch job creation time")]
	public string ChainSnapshotJson { get; set; }

	/// <summary>
	/// Obtains report key value.
	/// </summary>
	public static readonly string ReportBatchJobIdKey = "ReportBatchJobId";

	/// <summary>
	/// Form data from standalone Report execution
	/// </summary>
	public static readonly string FormDataKey = "FormData";

	/// <summary>
	/// The report schedule Id key.
	/// </summary>
	public static readonly string ReportScheduleIdKey = "ReportScheduleId";
}
