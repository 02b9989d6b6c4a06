namespace DrameVo.Data.Enums;

/// <summary>
/// The type of execution restriction (if any) that applies to a macro.
/// </summary>
public enum MacroExecuteRestrictionType
{
}
