/*
 * Optional overrides for rerunning a report job: input folder, date range, additional variables, a
 * chained-schedule flag and per-format output toggles. Every one is nullable, so any subset can be
 * supplied.
 */
namespace DrameVo.Data.Models;

public class ReportJobReRunOptions
{
    public string? InputFolderOverride { get; set; }
    public DateTime? StartDateOverride { get; set; }
    public DateTime? EndDateOverride { get; set; }
    public DocumentFormatOverrides? DocumentFormats { get; set; }
    public string? AdditionalVariables { get; set; }
    public bool? RunChainedSchedule { get; set; }
}

public class DocumentFormatOverrides
{
    public bool? DocxOutputIsEnabled { get; set; }
    public bool? PdfOutputIsEnabled { get; set; }
    public bool? HtmlOutputIsEnabled { get; set; }
    public bool? XlsxOutputIsEnabled { get; set; }
    public bool? PptxOutputIsEnabled { get; set; }
}
