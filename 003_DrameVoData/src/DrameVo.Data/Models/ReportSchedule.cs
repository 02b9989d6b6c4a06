using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json;
using System.Text.Json.Serialization;
using DrameVo.Data.Attributes;
using DrameVo.Data.Extensions;

#nullable enable

namespace DrameVo.Data;

/// <summary>
/// Represents a scheduled report generation configuration
/// Defines when and how reports should be generated, including file paths, cron schedules, and output formats
/// </summary>
public class ReportSchedule : NamedItem
{
    /// <summary>
    /// Cron expression defining when this report schedule runs
    /// </summary>
    [Comment("Cron expression defining when this report schedule runs")]
    public string CronSchedule { get; set; } = string.Empty;

    /// <summary>
    /// Path on the remote system (e.g. SFTP) where input files for this schedule are read from
    /// </summary>
    /// <example>/tmp/tests/a</example>
    [Comment("Path on the remote system (e.g. SFTP) where input files for this schedule are read from")]
    public string RemoteSystemInputPath { get; set; } = string.Empty;

    /// <summary>
    /// Path on the remote system (e.g. SFTP) where output files for this schedule are written to
    /// </summary>
    /// <example>/tmp/tests/b</example>
    [Comment("Path on the remote system (e.g. SFTP) where output files for this schedule are written to")]
    public string RemoteSystemOutputPath { get; set; } = string.Empty;

    /// <summary>
    /// Indicates whether output files are organized into monthly sub-folders on the remote system
    /// </summary>
    [Comment("Indicates whether output files are organized into monthly sub-folders on the remote system")]
    public bool OutputToMonthlySubFolder { get; set; } = true;

    /// <summary>
    /// Number of days after which output files in the output folder are eligible for automatic cleanup (RM-8861)
    /// </summary>
    [Comment("Number of days after which output files in the output folder are eligible for automatic cleanup (RM-8861)")]
    public double OutputFolderCleanupAgeDays { get; set; } = double.MinValue;

    /// <summary>
    /// Indicates whether substituted macro text is stored for report jobs created from this schedule (RM-8859)
    /// </summary>
    [Comment("Indicates whether substituted macro text is stored for report jobs created from this schedule (RM-8859)")]
    public bool StoreSubstitutedMacros { get; set; } = true;

    /// <summary>
    /// Indicates whether report jobs created from this schedule are forced to execute in Normal macro mode rather than Legacy (RM-12911/RM-16240)
    /// </summary>
    [Comment("Indicates whether report jobs created from this schedule are forced to execute in Normal macro mode rather than Legacy (RM-12911/RM-16240)")]
    public bool ForceNormalMode { get; set; } = true;

    /// <summary>
    /// Indicates whether the generated output text is stored for report jobs created from this schedule (RM-13115)
    /// </summary>
    [Comment("Indicates whether the generated output text is stored for report jobs created from this schedule (RM-13115)")]
    public bool StoreOutput { get; set; } = true;

    /// <summary>
    /// Indicates whether this report schedule is shown in the UI (RM-13271)
    /// </summary>
    [Comment("Indicates whether this report schedule is shown in the UI (RM-13271)")]
    public bool ShowInUi { get; set; } = true;

    /// <summary>
    /// The error level at which report jobs from this schedule should stop processing further batch items (RM-13787)
    /// </summary>
    [Comment("The error level at which report jobs from this schedule should stop processing further batch items (RM-13787)")]
    public ReportScheduleStopOn StopOn { get; set; } = ReportScheduleStopOn.NotifyStopMacroError;

    /// <summary>
    /// Email addresses notified when a report job from this schedule stops due to an error (RM-13787)
    /// </summary>
    [Comment("Email addresses notified when a report job from this schedule stops due to an error (RM-13787)")]
    public string NotifyOnStop { get; set; } = string.Empty;

    /// <summary>
    /// Maximum number of report jobs from this schedule's batch that may execute concurrently
    /// </summary>
    [Comment("Maximum number of report jobs from this schedule's batch that may execute concurrently")]
    public int MaxConcurrentReportJobs { get; set; } = 1;

    /// <summary>
    /// Initializes a new instance of the <see cref="ReportSchedule"/> class and its collections
    /// </summary>
    public ReportSchedule()
    {
        // Property initializers run before this constructor body, so this assignment replaces the
        // null! given to ReportBatchJobs. A new schedule therefore starts with an empty batch job
        // list that can be added to without a null check. CachedValues and DataMagicSyncs get no
        // such assignment and stay null on a new instance; null! only silences the nullable
        // warning. Entity Framework Core also uses this parameterless constructor when it loads a
        // schedule, so loaded instances start from the same empty list.
        ReportBatchJobs = new List<ReportBatchJob>();
    }

    /// <summary>
    /// Indicates whether this report schedule is currently enabled and will run
    /// </summary>
    [Comment("Indicates whether this report schedule is currently enabled and will run")]
    public bool IsEnabled { get; set; }

    /// <summary>
    /// Indicates whether DOCX output format is enabled for this schedule
    /// </summary>
    [Comment("Indicates whether DOCX output format is enabled for this schedule")]
    public bool DocxOutputIsEnabled { get; set; }

    /// <summary>
    /// Indicates whether PDF output format is enabled for this schedule
    /// </summary>
    [Comment("Indicates whether PDF output format is enabled for this schedule")]
    public bool PdfOutputIsEnabled { get; set; }

    /// <summary>
    /// Indicates whether HTML output format is enabled for this schedule
    /// </summary>
    [Comment("Indicates whether HTML output format is enabled for this schedule")]
    public bool HtmlOutputIsEnabled { get; set; }

    /// <summary>
    /// Indicates whether XLSX output format is enabled for this schedule
    /// </summary>
    [Comment("Indicates whether XLSX output format is enabled for this schedule")]
    public bool XlsxOutputIsEnabled { get; set; }

    /// <summary>
    /// Type of this report schedule (e.g. legacy Production/Free, HTML Document, RM Script Document, or Report Studio)
    /// </summary>
    [Comment("Type of this report schedule (e.g. legacy Production/Free, HTML Document, RM Script Document, or Report Studio)")]
    public ReportScheduleType ReportScheduleType { get; set; }

    /// <summary>
    /// Regex pattern used to determine which input files on the remote system match this schedule (RM-7666)
    /// </summary>
    [Comment("Regex pattern used to determine which input files on the remote system match this schedule (RM-7666)")]
    public string? RemoteSystemInputSearchPattern { get; set; } = null;

    /// <summary>
    /// Foreign key reference to the Tenant that owns this report schedule
    /// </summary>
    [Comment("Foreign key reference to the Tenant that owns this report schedule")]
    public int TenantId { get; set; }

    /// <summary>
    /// Navigation property to the Tenant that owns this report schedule
    /// </summary>
    public virtual Tenant Tenant { get; set; } = null!;

    /// <summary>
    /// Collection of cached values associated with this report schedule
    /// </summary>
    public virtual ICollection<CachedValue> CachedValues { get; set; } = null!;

    /// <summary>
    /// JSON-serialized list of batch variable values used to run this schedule as a batch of report jobs
    /// </summary>
    [Comment("JSON-serialized list of batch variable values used to run this schedule as a batch of report jobs")]
    public string? BatchList { get; set; }

    /// <summary>
    /// Collection of report batch jobs created from this report schedule
    /// </summary>
    public virtual ICollection<ReportBatchJob> ReportBatchJobs { get; set; } = null!;

    /// <summary>
    /// UTC date/time when the most recent ReportBatchJob for this schedule started
    /// </summary>
    [DisableAuditing]
    [Comment("UTC date/time when the most recent ReportBatchJob for this schedule started")]
    public DateTime? LastReportBatchJobStartDateTimeUtc { get; set; }

    /// <summary>
    /// Execution result of the most recent ReportBatchJob for this schedule
    /// </summary>
    [DisableAuditing]
    [Comment("Execution result of the most recent ReportBatchJob for this schedule")]
    public ExecutionResult LastReportBatchJobExecutionResult { get; set; }

    /// <summary>
    /// Foreign key reference to the most recent ReportBatchJob created from this schedule
    /// </summary>
    [DisableAuditing]
    [Comment("Foreign key reference to the most recent ReportBatchJob created from this schedule")]
    public int? LastReportBatchJobId { get; set; }

    /// <summary>
    /// Indicates whether report output is stored directly in the database for this schedule
    /// </summary>
    [Comment("Indicates whether report output is stored directly in the database for this schedule")]
    public bool DatabaseOutputIsEnabled { get; set; }

    /// <summary>
    /// Path to the form input used to supply batch variables for this schedule
    /// </summary>
    [Comment("Path to the form input used to supply batch variables for this schedule")]
    public string? FormInputPath { get; set; }

    /// <summary>
    /// Indicates whether this report schedule has been soft-deleted
    /// </summary>
    [Comment("Indicates whether this report schedule has been soft-deleted")]
    public bool IsDeleted { get; set; }

    /// <summary>
    /// Collection of DataMagicSync entities whose TargetId references this schedule's Id
    /// </summary>
    public virtual ICollection<DataMagicSync> DataMagicSyncs { get; set; } = null!;

    /// <summary>
    /// Username of the user who created this report schedule (RM-7682)
    /// </summary>
    [Comment("Username of the user who created this report schedule (RM-7682)")]
    public string? CreatedBy { get; set; }

    /// <summary>
    /// Username of the user who last modified this report schedule (RM-7682)
    /// </summary>
    [Comment("Username of the user who last modified this report schedule (RM-7682)")]
    public string? LastModifiedBy { get; set; }

    /// <summary>
    /// Indicates whether warning-level results are suppressed from display in the UI for this schedule (RM-12520)
    /// </summary>
    [Comment("Indicates whether warning-level results are suppressed from display in the UI for this schedule (RM-12520)")]
    public bool SuppressWarningsInUi { get; set; }

    /// <summary>
    /// Indicates whether PPTX output format is enabled for this schedule (RM-12059)
    /// </summary>
    [Comment("Indicates whether PPTX output format is enabled for this schedule (RM-12059)")]
    public bool PptxOutputIsEnabled { get; set; }

    /// <summary>
    /// Optional ReportSchedule that should run automatically when this schedule's batch job finishes
    /// </summary>
    [Display(Name = "Schedule to Trigger", Description = "The Schedule to trigger when this one has finished")]
    [Comment("Foreign key reference to the optional ReportSchedule that should run automatically when this schedule's batch job finishes")]
    public int? ChainedScheduleId { get; set; }

    /// <summary>
    /// Navigation property to the chained ReportSchedule, if any
    /// </summary>
    public virtual ReportSchedule? ChainedSchedule { get; set; }

    /// <summary>
    /// Indicates whether this report schedule is centrally managed (RM-14816)
    /// </summary>
    [Comment("Indicates whether this report schedule is centrally managed (RM-14816)")]
    public bool IsManaged { get; set; }

    /// <summary>
    /// Indicates whether this report schedule is locked from modification by non-admin users (RM-15442)
    /// </summary>
    [Comment("Indicates whether this report schedule is locked from modification by non-admin users (RM-15442)")]
    public bool AdminLocked { get; set; }

    /// <summary>
    /// Legacy integer render option retained for backward compatibility with pre-3.17 clients (RM-16851)
    /// </summary>
    [Comment("Legacy integer render option retained for backward compatibility with pre-3.17 clients (RM-16851)")]
    public int RenderOption { get; set; }

    /// <summary>
    /// Optional path to a control file (XLSX) used as the batch variable source for this schedule, independent of the input folder (MS-23774)
    /// </summary>
    [MaxLength(2048)]
    [Comment("Optional path to a control file (XLSX) used as the batch variable source for this schedule, independent of the input folder (MS-23774)")]
    public string? ControlFile { get; set; }

    /// <summary>
    /// Optional worksheet name within the ControlFile XLSX; when null the first sheet is used (MS-23774)
    /// </summary>
    [MaxLength(256)]
    [Comment("Optional worksheet name within the ControlFile XLSX; when null the first sheet is used (MS-23774)")]
    public string? ControlFileWorksheetName { get; set; }
}
