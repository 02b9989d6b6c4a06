using DrameVo.Data.Enums;

namespace DrameVo.Data.Extensions;

/// <summary>
/// How a variable is displayed, and how many items (rows or list entries) it shows.
/// </summary>
public record MacroVariableDisplayDetails(VariableDisplayType DisplayType, int Count);
