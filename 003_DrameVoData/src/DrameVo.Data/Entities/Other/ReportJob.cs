using DrameVo.Data.Attributes;
using DrameVo.Data.Extensions;
using DrameVo.Data.Interfaces;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace DrameVo.Data;

/// <summary>
/// Represents an individual report generation instance.
/// </summary>
[DisableAuditing]
public class ReportJob : NamedItem, IHasExecutionResult
{
	/// <summary>
	/// Collections of the objects.
	/// </summary>
	public ReportJob()
	{
		// Only these three collections are created here. ReportBatchJob stays null until it is
		// assigned or loaded. All three are JsonIgnore, so a deserialized job keeps these empty
		// lists rather than the stored children.
		Notifications = new List<Notification>();
		ReportMacroResults = new List<ReportMacroResult>();
		ReportJobConnectionSummaries = new List<ReportJobConnectionSummary>();
	}

	/// <summary>
	/// Duration of job in milliseconds.
	/// </summary>
	[Comment("Duration in milliseconds for report job execution")]
	public int? DurationMs { get; set; }

	/// <summary>
	/// The end date of the selected date range in the REST API request.
	/// </summary>
	[Comment("End date/time for report data collection period")]
	public DateTime EndDate { get; set; }

	/// <summary>
	/// The start date of the selected date range in the REST API request.
	/// </summary>
	[Comment("Start date/time for report data collection period")]
	public DateTime StartDate { get; set; }

	/// <summary>
	/// Message.
	/// </summary>
	[Comment("Technical message about report job execution")]
	public string Message { get; set; }

	/// <summary>
	/// User message.
	/// </summary>
	[Comment("User-friendly message about report job execution")]
	public string UserMessage { get; set; }

	/// <summary>
	/// Gets or sets if the job Generate a DOCX.
	/// </summary>
	[Comment("Indicates whether DOCX output format is enabled")]
	public bool DocxOutputIsEnabled { get; set; }

	/// <summary>
	/// Gets or sets if the Report will Generate a PDF.
	/// </summary>
	[Comment("Indicates whether PDF output format is enabled")]
	public bool PdfOutputIsEnabled { get; set; }

	/// <summary>
	/// Gets or sets if the Report will Generate an HTML.
	/// </summary>
	[Comment("Indicates whether HTML output format is enabled")]
	public bool HtmlOutputIsEnabled { get; set; }

	/// <summary>
	/// Gets or sets if the Report will Generate an XLSX.
	/// </summary>
	[Comment("Indicates whether XLSX output format is enabled")]
	public bool XlsxOutputIsEnabled { get; set; }

	/// <summary>
	/// Gets or sets if the Report will Generate a PPTX.
	/// </summary>
	[Comment("Indicates whether PPTX output format is enabled")]
	public bool PptxOutputIsEnabled { get; set; }

	/// <summary>
	/// Result status of job.
	/// </summary>
	[Comment("Result status of report job execution")]
	public ExecutionResult ExecutionResult { get; set; }

	/// <summary>
	/// Indicates the file that will be used to generate the output.
	/// Name of the file input template.
	/// </summary>
	[Comment("Name of the input template/document file used to generate this report job's output")]
	public string InputFileName { get; set; }

	/// <summary>
	/// Batch Job associated with this job.
	/// </summary>
	[Comment("Foreign key reference to the ReportBatchJob that this report job belongs to")]
	public int ReportBatchJobId { get; set; }

	/// <summary>
	/// The batch variable (e.g. Client Name or Region Name) value for this Report Job.
	/// </summary>
	[Comment("The batch variable value (e.g. client or region) assigned to this job when run as part of a batch")]
	public string BatchVariable { get; set; }

	/// <summary>
	/// Indicates this job run counts towards a reportable/billable count.
	/// </summary>
	[Comment("Indicates whether this report job execution counts towards billable/chargeable usage")]
	public bool IsChargeable { get; set; }

	/// <summary>
	/// Job type of associated schedule
	/// </summary>
	[Comment("Type of report schedule that generated this job (e.g. legacy Production/Free, HTML Document, RM Script Document, or Report Studio)")]
	public ReportScheduleType ReportScheduleType { get; set; }

	/// <summary>
	/// Indicates whether the job should be cancelled
	/// </summary>
	[Comment("Indicates whether cancellation of this report job has been requested")]
	public bool IsCancellationRequested { get; set; }

	/// <summary>
	/// Input Document (.docx or .xlsx) to generate the report.
	/// </summary>
	[Comment("Full path to the input file used to generate this report job's output")]
	public string InputFilePath { get; set; }

	/// <summary>
	/// HTML Document contents to generate a Top/Part Document. This field is used
	/// when <see cref="ReportScheduleType" /> == <see cref="ReportScheduleType.HtmlDocument" />.
	/// </summary>
	[Comment("HTML content associated with this report job, used for HTML document report jobs")]
	public string Html { get; set; }

	/// <summary>
	/// Variables as a Json object
	/// </summary>
	[DisableAuditing]
	[Comment("JSON-serialized (and truncated where oversized) variables used during this report job's execution")]
	public string Variables { get; set; }

	/// <summary>
	/// The variables (if any) that exceeded the size limit and were excluded from Variables
	/// </summary>
	[DisableAuditing]
	[Comment("JSON-serialized variables that exceeded the size limit and were excluded from Variables")]
	public string OversizedVariables { get; set; }

	/// <summary>
	/// Location of the generated file.
	/// </summary>
	[Comment("Full path to the generated output file for this report job")]
	public string OutputFilePath { get; set; }

	/// <summary>
	/// Name of the generated file.
	/// </summary>
	[Comment("Name of the generated output file for this report job")]
	public string OutputFileName { get; set; }

	/// <summary>
	/// Number of macros that executed successfully
	/// </summary>
	[Comment("Number of macros in this report job that executed successfully")]
	public int ReportMacroResultSuccessCount { get; set; }

	/// <summary>
	/// Number of macros that completed with a warning
	/// </summary>
	[Comment("Number of macros in this report job that completed with a warning")]
	public int ReportMacroResultWarningCount { get; set; }

	/// <summary>
	/// Number of macros that failed with a macro error
	/// </summary>
	[Comment("Number of macros in this report job that failed with a macro error")]
	public int ReportMacroResultMacroErrorCount { get; set; }

	/// <summary>
	/// Number of macros that failed with a system error
	/// </summary>
	[Comment("Number of macros in this report job that failed with a system error")]
	public int ReportMacroResultMacroSystemErrorCount { get; set; }

	/// <summary>
	/// Number of macros that were cancelled.
	/// </summary>
	[Comment("Number of macros in this report job that were cancelled")]
	public int ReportMacroResultCancelledCount { get; set; }

	/// <summary>
	/// Number of macros that have an unknown result.
	/// </summary>
	[Comment("Number of macros in this report job with an execution result not covered by the other counts")]
	public int ReportMacroResultOtherCount { get; set; }

	/// <summary>
	/// The UTC date not including the Offset when this report job actually started (RM-13510).
	/// Used for accurate job duration calculations.
	/// </summary>
	[Comment("UTC date/time when this report job actually started executing, used to calculate accurate job durations (RM-13510)")]
	public DateTime? StartedDateTimeUtc { get; set; }

	/// <summary>
	/// Directory where the report was generated.
	/// </summary>
	[NotMapped]
	[JsonIgnore]
	[Comment("Temporary working directory used while processing this report job; not persisted to the database")]
	public DirectoryInfo TempDirectoryInfo { get; set; }

	/// <summary>
	/// Local directory where the report output is staged before final processing.
	/// </summary>
	[NotMapped]
	[JsonIgnore]
	[Comment("Local directory where this report job's output files are written before being copied to their final destination; not persisted to the database")]
	public DirectoryInfo LocalOutputDirectoryInfo { get; set; }

	/// <summary>
	/// Total count of macro results.
	/// </summary>
	[NotMapped]
	[JsonIgnore]
	public int ReportMacroResultTotalCount => ReportMacroResultSuccessCount
		+ ReportMacroResultWarningCount
		+ ReportMacroResultMacroErrorCount
		+ ReportMacroResultMacroSystemErrorCount
		+ ReportMacroResultOtherCount
		+ ReportMacroResultCancelledCount;

	/// <summary>
	/// Checks whether the schedule type used for this Report Job (ie <see cref="ReportJob.ReportScheduleType" />)
	/// is one of the Report Studio Schedule Types. RM-12384
	/// </summary>
	[NotMapped]
	[JsonIgnore]
	public bool ScheduleTypeIsReportStudio => ReportScheduleType switch
	{
		ReportScheduleType.HtmlDocumentJob or ReportScheduleType.RmScriptDocumentJob or ReportScheduleType.ReportStudio => true,
		_ => false
	};

	/// <summary>
	/// Legacy field for batch reports.  If <see cref="ReportJob.InputFilePath" />
	/// is empty, then <see cref="ReportJob.InputFileInfo" /> is used instead.
	/// </summary>
	[NotMapped]
	[JsonIgnore]
	public FileInfo InputFileInfo
	{
		// This is null until the setter runs. The property is NotMapped and JsonIgnore, so a job
		// loaded from the database or from JSON comes back with it null and has only InputFileName
		// and InputFilePath.
		get => _InputFileInfo;
		set
		{
			// Null is rejected before anything is assigned, so a failed set leaves the field and
			// both file names as they were. This setter can never clear the value.
			ArgumentNullException.ThrowIfNull(value);
			_InputFileInfo = value;
			// Only the name part is kept, so a FileInfo for "C:\in\Q1.docx" gives "Q1.docx".
			// InputFilePath is not touched here.
			InputFileName = value.Name;
			// The output name is copied from the input, so any OutputFileName set earlier is
			// overwritten with the input's name and extension, "Q1.docx" in the example above. To
			// use a different output name, set it after InputFileInfo.
			OutputFileName = InputFileName;
		}
	}

	/// <summary>
	/// This backing field is only written by the InputFileInfo setter.
	/// </summary>
	private FileInfo _InputFileInfo;

	/// <summary>
	/// This is the work unit when calculating required room
	/// </summary>
	[Display(Name = "Legacy Macros")]
	[Comment("Number of legacy-style macros processed in this report job")]
	public int LegacyMacroCount { get; set; }

	/// <summary>
	/// This is the work unit when calculating required room
	/// </summary>
	[Display(Name = "Macros")]
	[Comment("Number of (non-legacy) macros processed in this report job")]
	public int MacroCount { get; set; }

	/// <summary>
	/// Legacy integer render option retained for backward compatibility with pre-3.17 clients (RM-16851).
	/// </summary>
	[Comment("Legacy integer render option retained for backward compatibility with pre-3.17 clients (RM-16851)")]
	public int RenderOption { get; set; }

	/// <summary>
	/// MS-20041: Flag indicating whether this report job is marked as reviewed.
	/// </summary>
	[Comment("Indicates whether this report job has been marked as reviewed (MS-20041)")]
	public bool IsReviewed { get; set; }

	/// <summary>
	/// MS-20041: Comment entered by the user when marking this report job as reviewed.
	/// </summary>
	[Comment("Comment recorded when this report job was marked as reviewed (MS-20041)")]
	public string ReviewComment { get; set; } = string.Empty;

	/// <summary>
	/// MS-22332: Serialized dictionary of initial variables when this report job was created.
	/// This is used to restore the exact state when re-running a job.
	/// </summary>
	[Comment("JSON-serialized dictionary of the initial variables used when this report job was created, used to restore exact state when re-running it (MS-22332)")]
	public string InitialVariables { get; set; }

	/// <summary>
	/// MS-22525: Indicates whether this Report Job is a re-run of a previous job.
	/// </summary>
	[Comment("Indicates whether this report job is a re-run of a previous report job (MS-22525)")]
	public bool IsReRun { get; set; }

	/// <summary>
	/// JSON-serialized <see cref="ReportJobDocumentOutputStatus" /> containing
	/// the per-format document generation status of this report job's output.
	/// </summary>
	[Comment("JSON-serialized per-format status of the generated output documents (e.g. success/failure for DOCX, PDF, HTML, XLSX, PPTX)")]
	public string OutputDocumentStatusJson { get; set; } = string.Empty;

	/// <summary>
	/// Reference to a <see cref="ReportBatchJob"/> instance that this report instance belongs to.
	/// </summary>
	public virtual ReportBatchJob ReportBatchJob { get; set; }

	/// <summary>
	/// Associated Notifications resulting from executing this single Report Job.
	/// </summary>
	[JsonIgnore]
	public virtual ICollection<Notification> Notifications { get; set; }

	/// <summary>
	/// Results from macros executed as part of this generated report.
	/// </summary>
	[JsonIgnore]
	public virtual ICollection<ReportMacroResult> ReportMacroResults { get; set; }

	#region Connection Summary reporting

	/// <summary>
	/// All of the <see cref="ReportJobConnectionSummary" /> objects attached to this Report Job.
	/// </summary>
	[JsonIgnore]
	public virtual ICollection<ReportJobConnectionSummary> ReportJobConnectionSummaries { get; set; }

	#endregion
}
