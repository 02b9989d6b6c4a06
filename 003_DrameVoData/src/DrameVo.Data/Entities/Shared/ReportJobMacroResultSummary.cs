using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace DrameVo.Data;

/// <summary>
/// Each instance counts one ExecutionResult on one page. Newtonsoft writes ExecutionResult as the
/// enum member name, not its number, so renaming a member changes the JSON.
/// </summary>
public class ReportJobMacroResultSummary
{
	/// <summary>
	/// The page in which these results will be rendered
	/// </summary>
	[Comment("The 1-based page number this macro result summary belongs to when macro results are grouped into pages for display")]
	public int Page { get; set; }

	/// <summary>
	/// The execution result of the macro counted in <see cref="Count" />.
	/// </summary>
	[JsonConverter(typeof(StringEnumConverter))]
	[Comment("The execution result (e.g. Success, Warning, Error) that this count is summarizing")]
	public ExecutionResult ExecutionResult { get; set; }

	/// <summary>
	/// Number of results of type <see cref="ExecutionResult" />.
	/// </summary>
	[Comment("The number of macro results with this execution result on this page")]
	public int Count { get; set; }
}
