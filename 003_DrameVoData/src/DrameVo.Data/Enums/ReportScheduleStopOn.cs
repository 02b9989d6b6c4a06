/*
 * Choices for whether a report schedule notifies, stops, or both, when a run hits a problem at or
 * above a chosen severity. Values 1 to 9 form three groups of three: notify and stop, notify only,
 * and stop only. The severity levels are System Error, Macro, and Warning, and a lower threshold
 * covers more cases. Each value carries a short Display name and a longer Description.
 */
namespace DrameVo.Data;

public enum ReportScheduleStopOn
{
	[System.ComponentModel.DataAnnotations.Display(Name = "Do not stop")]
	[System.ComponentModel.Description("Do not stop")]
	None = 0,
	[System.ComponentModel.DataAnnotations.Display(Name = "Notify & stop (System Error)")]
	[System.ComponentModel.Description("Notify and stop on System Error")]
	NotifyStopSystemError = 1,
	/// <summary>
	/// In this first group the values run from System Error up to Warning (1 to 3). The other two
	/// groups run the opposite way, so the numbers cannot be compared across groups to rank
	/// severity.
	/// </summary>
	[System.ComponentModel.DataAnnotations.Display(Name = "Notify & stop (Macro / System Error)")]
	[System.ComponentModel.Description("Notify and stop on Macro or System Error")]
	NotifyStopMacroError = 2,
	[System.ComponentModel.DataAnnotations.Display(Name = "Notify & stop (Warning / Macro / System Error)")]
	[System.ComponentModel.Description("Notify and stop on Warning, Macro or System Error")]
	NotifyStopWarning = 3,
	[System.ComponentModel.DataAnnotations.Display(Name = "Notify (Warning / Macro / System Error)")]
	[System.ComponentModel.Description("Notify on Warning, Macro or System Error")]
	NotifyWarningAndAbove = 4,
	[System.ComponentModel.DataAnnotations.Display(Name = "Notify (Macro / System Error)")]
	[System.ComponentModel.Description("Notify on Macro or System Error")]
	NotifyMacroErrorAndAbove = 5,
	[System.ComponentModel.DataAnnotations.Display(Name = "Notify (System Error)")]
	[System.ComponentModel.Description("Notify on System Error")]
	NotifySystemError = 6,
	[System.ComponentModel.DataAnnotations.Display(Name = "Stop (Warning / Macro / System Error)")]
	[System.ComponentModel.Description("Stop on Warning, Macro or System Error")]
	StopWarningAndAbove = 7,
	[System.ComponentModel.DataAnnotations.Display(Name = "Stop (Macro / System Error)")]
	[System.ComponentModel.Description("Stop on Macro or System Error")]
	StopMacroErrorAndAbove = 8,
	[System.ComponentModel.DataAnnotations.Display(Name = "Stop (System Error)")]
	[System.ComponentModel.Description("Stop on System Error")]
	StopSystemError = 9,
	/// <summary>
	/// Values 10 to 15 carry no Display or Description attribute, unlike 0 to 9.
	/// </summary>
	OnAny = 10,
	OnRuntimeException = 11,
	OnValidationError = 12,
	OnInvalidFilters = 13,
	OnDatabaseError = 14,
	OnScriptProcessingError = 15,
}
