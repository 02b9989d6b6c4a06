/*
 * Pairs a page number with that page's macro result counts.
 */
namespace DrameVo.Data;

public class ReportJobPageSummary
{
	/// <summary>
	/// Required init-only members must be set in the object initializer.
	/// </summary>
	public required int Page { get; init; }
	public required List<ReportJobMacroResultSummary> MacroResultSummaries { get; init; }
}
