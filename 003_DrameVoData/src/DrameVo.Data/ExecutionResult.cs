/*
 * Outcome or state of a run, each with a readable Description label.
 */
using System.ComponentModel;

namespace DrameVo.Data;

public enum ExecutionResult
{
	[Description("Unknown")]
	Unknown,
	
	[Description("Success")]
	Success,
	
	[Description("Macro Error")]
	MacroError,
	
	/// <summary>
	/// The explicit 4 leaves 3 without a member, and every later member counts on from it: Running
	/// is 5 and Stopped is 13.
	/// </summary>
	[Description("Worker Stopped")]
	WorkerStopped = 4,
	
	[Description("Running")]
	Running,
	
	[Description("Warning")]
	Warning,
	
	[Description("Never Run")]
	NeverRun,
	
	[Description("Cancelled")]
	Cancelled,
	
	[Description("Pending")]
	Pending,
	
	[Description("Paused")]
	Paused,
	
	[Description("System Error")]
	SystemError,
	
	[Description("Deferred")]
	Deferred,

	[Description("Stopped")]
	Stopped,
}
