/*
 * Portable copy of a report schedule's settings, used for export and import. The schedule
 * constructor copies each setting from a ReportSchedule, and ToReportSchedule builds a new
 * ReportSchedule from the same set. The two must list identical properties for a round trip to
 * keep every value. The parameterless constructor leaves the property defaults in place, so data
 * that omits a field gets those defaults. No id is copied in either direction.
 */
using DrameVo.Data.Enums;

namespace DrameVo.Data.Models.Schedules;

public class ScheduleExportModel
{
    public string Name { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public bool IsEnabled { get; set; }
    public string CronSchedule { get; set; } = string.Empty;
    public ReportScheduleType ReportScheduleType { get; set; }
    public string RemoteSystemInputPath { get; set; } = string.Empty;
    public string? RemoteSystemInputSearchPattern { get; set; }
    public string RemoteSystemOutputPath { get; set; } = string.Empty;
    public string? BatchList { get; set; }
    public string? FormInputPath { get; set; }
    public bool OutputToMonthlySubFolder { get; set; } = true;
    /// <summary>
    /// Starts at double.MinValue rather than zero when no value is given. Both conversions pass the
    /// value through unchanged.
    /// </summary>
    public double OutputFolderCleanupAgeDays { get; set; } = double.MinValue;
    public string? ControlFile { get; set; }
    public string? ControlFileWorksheetName { get; set; }
    public bool DocxOutputIsEnabled { get; set; }
    public bool PdfOutputIsEnabled { get; set; }
    public bool HtmlOutputIsEnabled { get; set; }
    public bool XlsxOutputIsEnabled { get; set; }
    public bool PptxOutputIsEnabled { get; set; }
    public bool DatabaseOutputIsEnabled { get; set; }
    public bool StoreSubstitutedMacros { get; set; } = true;
    public bool StoreOutput { get; set; } = true;
    public bool SuppressWarningsInUi { get; set; }
    public bool ShowInUi { get; set; } = true;
    public bool IsManaged { get; set; }
    public bool AdminLocked { get; set; }
    public ReportScheduleStopOn StopOn { get; set; } = ReportScheduleStopOn.NotifyStopMacroError;
    public string NotifyOnStop { get; set; } = string.Empty;
    public int MaxConcurrentReportJobs { get; set; } = 1;
    public bool ForceNormalMode { get; set; } = true;
    public int RenderOption { get; set; }

    /// <summary>
    /// Parameterless constructor for serializers and object initializers. It keeps the property
    /// defaults above, for example MaxConcurrentReportJobs of 1 and StoreOutput of true.
    /// </summary>
    public ScheduleExportModel()
    {
    }

    /// <summary>
    /// Copies all 31 exported settings from the schedule, overwriting every property default. It
    /// throws ArgumentNullException on a null schedule before anything is read.
    /// </summary>
    public ScheduleExportModel(ReportSchedule schedule)
    {
        ArgumentNullException.ThrowIfNull(schedule);
        AdminLocked = schedule.AdminLocked;
        BatchList = schedule.BatchList;
        ControlFile = schedule.ControlFile;
        ControlFileWorksheetName = schedule.ControlFileWorksheetName;
        CronSchedule = schedule.CronSchedule;
        DatabaseOutputIsEnabled = schedule.DatabaseOutputIsEnabled;
        // Description is the only field with a null fallback, so a schedule with no description
        // exports an empty string. Nullable fields such as BatchList keep null.
        Description = schedule.Description ?? string.Empty;
        DocxOutputIsEnabled = schedule.DocxOutputIsEnabled;
        ForceNormalMode = schedule.ForceNormalMode;
        FormInputPath = schedule.FormInputPath;
        HtmlOutputIsEnabled = schedule.HtmlOutputIsEnabled;
        IsEnabled = schedule.IsEnabled;
        IsManaged = schedule.IsManaged;
        MaxConcurrentReportJobs = schedule.MaxConcurrentReportJobs;
        Name = schedule.Name;
        NotifyOnStop = schedule.NotifyOnStop;
        OutputFolderCleanupAgeDays = schedule.OutputFolderCleanupAgeDays;
        OutputToMonthlySubFolder = schedule.OutputToMonthlySubFolder;
        PdfOutputIsEnabled = schedule.PdfOutputIsEnabled;
        PptxOutputIsEnabled = schedule.PptxOutputIsEnabled;
        RemoteSystemInputPath = schedule.RemoteSystemInputPath;
        RemoteSystemInputSearchPattern = schedule.RemoteSystemInputSearchPattern;
        RemoteSystemOutputPath = schedule.RemoteSystemOutputPath;
        RenderOption = schedule.RenderOption;
        ReportScheduleType = schedule.ReportScheduleType;
        ShowInUi = schedule.ShowInUi;
        StopOn = schedule.StopOn;
        StoreOutput = schedule.StoreOutput;
        StoreSubstitutedMacros = schedule.StoreSubstitutedMacros;
        SuppressWarningsInUi = schedule.SuppressWarningsInUi;
        XlsxOutputIsEnabled = schedule.XlsxOutputIsEnabled;
    }

    /// <summary>
    /// Builds a new ReportSchedule on each call with only these properties set. Any other schedule
    /// property keeps whatever default ReportSchedule gives it. After a round trip, a description
    /// that was null comes back as an empty string.
    /// </summary>
    public ReportSchedule ToReportSchedule() => new()
    {
        AdminLocked = AdminLocked,
        BatchList = BatchList,
        ControlFile = ControlFile,
        ControlFileWorksheetName = ControlFileWorksheetName,
        CronSchedule = CronSchedule,
        DatabaseOutputIsEnabled = DatabaseOutputIsEnabled,
        Description = Description,
        DocxOutputIsEnabled = DocxOutputIsEnabled,
        ForceNormalMode = ForceNormalMode,
        FormInputPath = FormInputPath,
        HtmlOutputIsEnabled = HtmlOutputIsEnabled,
        IsEnabled = IsEnabled,
        IsManaged = IsManaged,
        MaxConcurrentReportJobs = MaxConcurrentReportJobs,
        Name = Name,
        NotifyOnStop = NotifyOnStop,
        OutputFolderCleanupAgeDays = OutputFolderCleanupAgeDays,
        OutputToMonthlySubFolder = OutputToMonthlySubFolder,
        PdfOutputIsEnabled = PdfOutputIsEnabled,
        PptxOutputIsEnabled = PptxOutputIsEnabled,
        RemoteSystemInputPath = RemoteSystemInputPath,
        RemoteSystemInputSearchPattern = RemoteSystemInputSearchPattern,
        RemoteSystemOutputPath = RemoteSystemOutputPath,
        RenderOption = RenderOption,
        ReportScheduleType = ReportScheduleType,
        ShowInUi = ShowInUi,
        StopOn = StopOn,
        StoreOutput = StoreOutput,
        StoreSubstitutedMacros = StoreSubstitutedMacros,
        SuppressWarningsInUi = SuppressWarningsInUi,
        XlsxOutputIsEnabled = XlsxOutputIsEnabled
    };
}
