using DrameVo.Data.Attributes;
using DrameVo.Data.Enums;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

/// <summary>
/// Represents the execution result of a single named macro (For example, RangeDate, FileTable, Calling a Library Macro)
/// This model is used for tracking the execution of a macro, along with its input and output text
/// It operates on the basis of "latest result", but also supports Trending (ReportMacroResultAggregation)
/// </summary>
[DisableAuditing]
public class ReportMacroResult : IdentifiedItem
{
    /// <summary>
    /// The specific type of macro (e.g. DateRange, FileTable) that was executed for this result
    /// </summary>
    [Comment("The specific type of macro (e.g. DateRange, FileTable) that was executed for this result")]
    public ReportMacroType ReportMacroType { get; set; }

    /// <summary>
    /// The outcome of executing this macro (e.g. Success, Warning, Error)
    /// </summary>
    [Comment("The outcome of executing this macro (e.g. Success, Warning, Error)")]
    public ExecutionResult ExecutionResult { get; set; }

    /// <summary>
    /// Duration in milliseconds taken to execute this macro
    /// </summary>
    [Comment("Duration in milliseconds taken to execute this macro")]
    public int? DurationMs { get; set; }

    /// <summary>
    /// Technical message describing the outcome of executing this macro
    /// </summary>
    [Comment("Technical message describing the outcome of executing this macro")]
    public string Message { get; set; }

    /// <summary>
    /// Zero-based index (order) of this macro within its report job, used for ordering and pagination
    /// </summary>
    [Comment("Zero-based index (order) of this macro within its report job, used for ordering and pagination")]
    public int ReportMacroIndex { get; set; }

    /// <summary>
    /// Plain text of the macro as submitted for execution, before any substitution
    /// </summary>
    [Comment("Plain text of the macro as submitted for execution, before any substitution")]
    public string InputMacroText { get; set; }

    /// <summary>
    /// Foreign key reference to the ReportJob this macro result belongs to
    /// </summary>
    [Comment("Foreign key reference to the ReportJob this macro result belongs to")]
    public int ReportJobId { get; set; }

    /// <summary>
    /// Base64-compressed text of the macro's substituted output after execution
    /// </summary>
    [Comment("Base64-compressed text of the macro's substituted output after execution")]
    public string OutputMacroText { get; set; }

    /// <summary>
    /// Base64-compressed original (unmodified) text of the macro before substitution
    /// </summary>
    [Comment("Base64-compressed original (unmodified) text of the macro before substitution")]
    public string OriginalMacroText { get; set; }

    /// <summary>
    /// UTC date/time when execution of this macro began
    /// </summary>
    /// <example>2023-10-05 14:30:00</example>
    [Comment("UTC date/time when execution of this macro began")]
    public DateTime StartDateTimeUtc { get; set; } = DateTime.UtcNow;

    /// <summary>
    /// Indicates whether this macro result represents an internal/system macro rather than one visible to the end user
    /// </summary>
    [Comment("Indicates whether this macro result represents an internal/system macro rather than one visible to the end user")]
    public bool IsInternal { get; set; } = false;

    /// <summary>
    /// Identifier correlating this macro result with a deferred/asynchronous notification or callback
    /// </summary>
    [Comment("Identifier correlating this macro result with a deferred/asynchronous notification or callback")]
    public string DeferredGuid { get; set; }

    /// <summary>
    /// Indicates whether this macro was executed in Legacy or Normal mode
    /// </summary>
    [Comment("Indicates whether this macro was executed in Legacy or Normal mode")]
    public MacroMode MacroMode { get; set; }

    /// <summary>
    /// Base64-compressed JSON representation of the variables assigned during execution of this macro (RM-13017)
    /// </summary>
    [Comment("Base64-compressed JSON representation of the variables assigned during execution of this macro (RM-13017)")]
    public string Variables { get; set; } = string.Empty;

    /// <summary>
    /// Navigation property to the ReportJob this macro result belongs to
    /// </summary>
    public virtual ReportJob ReportJob { get; set; }
}
