/*
 * Mirrors one Quartz.NET trigger as a row. It holds the trigger's name, group and job, its cron
 * expression, start and next fire times, and a link back to the entity it schedules. EntryType
 * says whether EntityId refers to a report schedule or a DataMagic sync. EntryName keeps that
 * entity's name as it was at the last sync of the Quartz tables.
 */
using System;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

public class QuartzEntry : IdentifiedItem
{
    [Comment("The Quartz.NET trigger group name")]
    public string Group { get; set; } = string.Empty;

    [Comment("The name of the underlying ReportSchedule or DataMagicSync, as of the last Quartz table sync")]
    public string EntryName { get; set; } = string.Empty;

    [Comment("The Quartz.NET job name associated with this entry's trigger")]
    public string JobName { get; set; } = string.Empty;

    [Comment("The Id of the ReportSchedule or DataMagicSync entity that this Quartz entry mirrors, per EntryType")]
    public int EntityId { get; set; }

    [Comment("Which type of DrameVo entity (Schedule or DataMagicSync) this Quartz entry represents")]
    public Enums.QuartzEntryType EntryType { get; set; }

    [Comment("The next scheduled UTC fire time for the trigger, or null if it has none")]
    public DateTimeOffset? NextFireTimeUtc { get; set; }

    [Comment("The Quartz.NET trigger's name")]
    public string Name { get; set; } = string.Empty;

    [Comment("The Quartz.NET cron expression driving this entry's scheduled trigger")]
    public string? CronExpression { get; set; }

    [Comment("The UTC date and time at which the Quartz.NET trigger becomes active")]
    public DateTimeOffset StartTimeUtc { get; set; }
}
