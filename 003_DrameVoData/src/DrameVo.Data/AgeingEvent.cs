/*
 * Records one run of a data-ageing job as a stored entity: which category of item was aged, how
 * many items were removed or archived, how long the run took, its outcome, any exception text and
 * the cutoff time. Each property's EF Core Comment becomes its database column description.
 */
using System;
using DrameVo.Data.Attributes;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

[DisableAuditing]
public class AgeingEvent : NamedItem
{
    [Comment("The name of the entity type or category of data that was aged/purged during this run (e.g. 'Job', 'ReportMacroResultPartition', 'AutoSaves')")]
    public string AgedItemType { get; set; } = string.Empty;

    [Comment("The number of items removed or archived during this ageing run")]
    public int AgedItemCount { get; set; }

    /// <summary>
    /// Stored as an int of milliseconds, so the largest duration it can hold is int.MaxValue ms,
    /// about 24.8 days.
    /// </summary>
    [Comment("The time taken to execute this ageing run, in milliseconds")]
    public int DurationMs { get; set; }

    [Comment("The outcome of the ageing run (e.g. Running, Success, SystemError)")]
    public ExecutionResult ExecutionResult { get; set; }

    [Comment("The exception details captured if the ageing run failed")]
    public string? Exception { get; set; }

    [Comment("The cutoff date/time used for this ageing run; items created or last modified before this boundary were eligible for removal")]
    public DateTime AgeingBoundary { get; set; }
}
