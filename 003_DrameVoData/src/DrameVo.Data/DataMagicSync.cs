/*
 * Defines one scheduled DataMagic sync: a cron schedule, an enabled flag, a JSON specification and
 * the Connection it works through. Flags choose which kinds of data are collected and where they
 * are written, and every flag defaults to true, so a new sync collects and writes everything until
 * switched off. Optional keys name a ReportSchedule and another DataMagicSync to trigger when it
 * finishes, and Executions holds its run records.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;

namespace DrameVo.Data;

public class DataMagicSync : NamedItem
{
	/// <summary>
	/// Cron expression defining how often this Sync is scheduled to run
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Cron expression defining how often this Sync is scheduled to run")]
	public string CronSchedule { get; set; } = string.Empty;

	/// <summary>
	/// Whether this Sync is currently enabled and eligible to be scheduled
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Whether this Sync is currently enabled and eligible to be scheduled")]
	public bool IsEnabled { get; set; } = true;

	/// <summary>
	/// JSON-serialized sync-specific configuration (e.g. LogicMonitorDataMagicSyncExecutionSpecification) used to seed each DataMagicSyncExecution
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("JSON-serialized sync-specific configuration (e.g. LogicMonitorDataMagicSyncExecutionSpecification) used to seed each DataMagicSyncExecution")]
	[Display(Name = "Configuration", Description = "Any Sync-specific configuration")]
	public string SpecificationJson { get; set; } = string.Empty;

	/// <summary>
	/// As a non-nullable int, this key makes the Connection relationship required by Entity
	/// Framework convention.
	/// </summary>
	[Display(Name = "Connection", Description = "The Connection used by the Sync")]
	[Microsoft.EntityFrameworkCore.Comment("Foreign key reference to the Connection used to perform this Sync")]
	public int ConnectionId { get; set; }

	public Connection? Connection { get; set; }

	/// <summary>
	/// Null means nothing is triggered; the display text limits choices to schedules without forms,
	/// but that limit is not checked on this type.
	/// </summary>
	[Display(Name = "Schedule to Trigger", Description = "The Schedule to trigger when this Sync has finished (only Schedules without forms)")]
	[Microsoft.EntityFrameworkCore.Comment("Optional foreign key reference to the ReportSchedule to trigger once this Sync has finished")]
	public int? ReportScheduleId { get; set; }

	public ReportSchedule? ReportSchedule { get; set; }

	/// <summary>
	/// Each run is a DataMagicSyncExecution linked back by its DataMagicSyncId; with no initializer
	/// this stays null until assigned or loaded.
	/// </summary>
	public ICollection<DataMagicSyncExecution>? Executions { get; set; }

	/// <summary>
	/// The four data-kind flags (dimensions, time series, logs, events) are set apart from the two
	/// destination flags further down.
	/// </summary>
	[Display(Name = "Sync Dimensions", Description = "Whether to sync dimension data")]
	[Microsoft.EntityFrameworkCore.Comment("Whether this Sync collects dimension data (e.g. reference/config entities) from the source system")]
	public bool SyncDimensions { get; set; } = true;

	[Display(Name = "Sync Time Series Data", Description = "Whether to sync time series data")]
	[Microsoft.EntityFrameworkCore.Comment("Whether this Sync collects time series (metric) data from the source system")]
	public bool SyncTimeSeriesData { get; set; } = true;

	[Display(Name = "Sync Logs", Description = "Whether to sync logs")]
	[Microsoft.EntityFrameworkCore.Comment("Whether this Sync collects log data from the source system")]
	public bool SyncLogs { get; set; } = true;

	[Display(Name = "Sync Events", Description = "Whether to sync events")]
	[Microsoft.EntityFrameworkCore.Comment("Whether this Sync collects alert/event data from the source system")]
	public bool SyncEvents { get; set; } = true;

	/// <summary>
	/// SyncToDatabase and SyncToFile are separate switches, so both can be on at once to write to
	/// the database and to JSON files together.
	/// </summary>
	[Display(Name = "Sync to Database", Description = "Whether to sync to a database")]
	[Microsoft.EntityFrameworkCore.Comment("Whether this Sync writes collected data to the DataMagic database")]
	public bool SyncToDatabase { get; set; } = true;

	[Display(Name = "Sync to File", Description = "Whether to sync to a file")]
	[Microsoft.EntityFrameworkCore.Comment("Whether this Sync writes collected data as JSON backup files")]
	public bool SyncToFile { get; set; } = true;

	/// <summary>
	/// Self-referencing key: each sync names at most one next sync, so longer chains are built link
	/// by link.
	/// </summary>
	[Display(Name = "Sync to Trigger", Description = "The Sync to trigger when this one has finished")]
	[Microsoft.EntityFrameworkCore.Comment("Optional foreign key reference to the next DataMagicSync to chain and run once this one has finished")]
	public int? ChainedDataMagicSyncId { get; set; }

	public DataMagicSync? ChainedDataMagicSync { get; set; }
}
