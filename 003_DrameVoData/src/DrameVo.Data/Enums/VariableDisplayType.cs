namespace DrameVo.Data.Enums;

/// <summary>
/// The display type filter for report variable creation and editing.
/// Used to indicate the expected display shape of the variable's results.
/// </summary>
public enum VariableDisplayType
{
    Regular = 0,

    JArrayList = 1,

    JArrayTable = 2,

    JObjectTable = 3,

    /// <summary>
    /// Members are explicitly numbered, so appending after LegacyTable keeps earlier values
    /// unchanged.
    /// </summary>
    LegacyTable = 4
}
