using DrameVo.Data.Interfaces;

namespace DrameVo.Data;

/// <summary>
/// One run of a DataMagicSync. ExecutionResult starts as Pending, and DurationMs stays null until
/// the run completes.
/// </summary>
public class DataMagicSyncExecution : NamedItem, IHasExecutionResult
{
	/// <summary>
	/// Foreign key reference to the DataMagicSync that this execution ran for
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Foreign key reference to the DataMagicSync that this execution ran for")]
	public int DataMagicSyncId { get; set; }

	/// <summary>
	/// Navigation for DataMagicSyncId. That key is not nullable, so every execution belongs to a
	/// sync.
	/// </summary>
	public virtual DataMagicSync? DataMagicSync { get; set; }

	/// <summary>
	/// The exception message captured if this execution failed with an unhandled error
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("The exception message captured if this execution failed with an unhandled error")]
	public string? Exception { get; set; }

	/// <summary>
	/// The outcome of this execution (e.g. Pending, Running, Success, SystemError, MacroError, Cancelled)
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("The outcome of this execution (e.g. Pending, Running, Success, SystemError, MacroError, Cancelled)")]
	public ExecutionResult ExecutionResult { get; set; } = ExecutionResult.Pending;

	/// <summary>
	/// Human-readable summary of the steps performed and their outcomes during this execution
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Human-readable summary of the steps performed and their outcomes during this execution")]
	public string Message { get; set; } = string.Empty;

	/// <summary>
	/// The date and time, in UTC, at which this execution started running
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("The date and time, in UTC, at which this execution started running")]
	public DateTime StartDateTimeUtc { get; set; }

	/// <summary>
	/// Total duration of this execution in milliseconds, recorded once it completes
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Total duration of this execution in milliseconds, recorded once it completes")]
	public int? DurationMs { get; set; }

	/// <summary>
	/// Whether a user has requested cancellation of this in-progress execution
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Whether a user has requested cancellation of this in-progress execution")]
	public bool IsCancellationRequested { get; set; }

	/// <summary>
	/// Identifies what created this execution (e.g. 'Schedule' when auto-created by a chained DataMagicSync)
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Identifies what created this execution (e.g. 'Schedule' when auto-created by a chained DataMagicSync)")]
	public string CreatedBy { get; set; } = string.Empty;

	/// <summary>
	/// Identifies what triggered this execution (e.g. 'Manual' or 'Schedule')
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("Identifies what triggered this execution (e.g. 'Manual' or 'Schedule')")]
	public string TriggeredBy { get; set; } = string.Empty;

	/// <summary>
	/// JSON-serialized specification (e.g. LogicMonitorDataMagicSyncExecutionSpecification) describing what this execution should sync
	/// </summary>
	[Microsoft.EntityFrameworkCore.Comment("JSON-serialized specification (e.g. LogicMonitorDataMagicSyncExecutionSpecification) describing what this execution should sync")]
	public string SpecificationJson { get; set; } = string.Empty;

	/// <summary>
	/// Lookup key names. They are static readonly rather than const, so they cannot be used as
	/// attribute arguments or switch case labels. Changing a value breaks any stored data keyed by
	/// the old name.
	/// </summary>
	public static readonly string DataMagicSyncExecutionIdKey = "DataMagicSyncExecutionId";

	public static readonly string DataMagicSyncExecutionSpecificationJsonKey = "DataMagicSyncExecutionSpecificationJson";

	public static readonly string DataMagicSyncIdKey = "DataMagicSyncId";
}
