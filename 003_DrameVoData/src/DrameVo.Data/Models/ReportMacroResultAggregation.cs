using Microsoft.EntityFrameworkCore;
using DrameVo.Data.Attributes;

namespace DrameVo.Data;

/// <summary>
/// Represents an aggregation of macro execution results over a specific time window
/// Used for trending analysis and reporting on macro performance and result counts
/// </summary>
[DisableAuditing]
public class ReportMacroResultAggregation : IdentifiedItem
{
    /// <summary>
    /// The specific type of macro (e.g. DateRange, FileTable) this aggregated count applies to
    /// </summary>
    [Comment("The specific type of macro (e.g. DateRange, FileTable) this aggregated count applies to")]
    public string ReportMacroType { get; set; }

    /// <summary>
    /// The execution result (e.g. Success, Warning, Error) this aggregated count applies to
    /// </summary>
    [Comment("The execution result (e.g. Success, Warning, Error) this aggregated count applies to")]
    public string ExecutionResult { get; set; }
    
    /// <summary>
    /// The end of the time window this aggregation covers
    /// </summary>
    [Comment("The end of the time window this aggregation covers")]
    public DateTime ExecutionEndTimeWindow { get; set; }

    /// <summary>
    /// Number of macro results matching this macro type, execution result, and time window
    /// </summary>
    [Comment("Number of macro results matching this macro type, execution result, and time window")]
    public int Count { get; set; }

    /// <summary>
    /// Sum of execution durations in milliseconds for the macro results in this aggregation
    /// </summary>
    [Comment("Sum of execution durations in milliseconds for the macro results in this aggregation")]
    public int SumDurationMs { get; set; }

    /// <summary>
    /// Foreign key reference to the ReportJob these aggregated macro results belong to
    /// </summary>
    [Comment("Foreign key reference to the ReportJob these aggregated macro results belong to")]
    public int ReportJobId { get; set; }
}
